/*
 * Serializable reply whose Success flag stays false unless the caller sets it.
 */
namespace DortaNix.Common.Dto
{
    using System;

    [Serializable]
    public class ResponseInsertModuleByUserChargeDto
    {
        public ResponseInsertModuleByUserChargeDto()
        {
            Success = false;
        }

        public bool Success { get; set; }
    }
}
