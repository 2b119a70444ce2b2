/*
 * Holds a user's time and activity type, both nullable and null until set.
 */
namespace DortaNix.Common.Dto
{
    using System;
    using DortaNix.Common.Enumerator;

    public class UserTimeResultDto
    {
        public UserTimeResultDto() { }

        public DateTime? Value { get; set; } = null;

        public UserLastActivityType? ActivityType { get; set; } = null;
    }
}
