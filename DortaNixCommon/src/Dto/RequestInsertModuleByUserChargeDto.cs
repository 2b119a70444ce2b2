/*
 * Serializable request naming a user and a chargeable module, defaulting to an empty user name and
 * ModuleChargable.Unknown.
 */
namespace DortaNix.Common.Dto
{
    using System;
    using DortaNix.Common.Enumerator;

    [Serializable]
    public class RequestInsertModuleByUserChargeDto
    {
        public RequestInsertModuleByUserChargeDto()
        {
            UserName = string.Empty;
            Module = ModuleChargable.Unknown;
        }

        public string UserName { get; set; }
        public ModuleChargable Module { get; set; }
    }
}
