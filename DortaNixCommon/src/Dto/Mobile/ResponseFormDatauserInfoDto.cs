/*
 * Response carrying user-info form entries, a CRC string and a success flag. Success starts false,
 * so the producer has to set it to true explicitly.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto.Mobile
{
    public class ResponseFormDatauserInfoDto
    {
        public ResponseFormDatauserInfoDto()
        {
            formList = new List<FormDataUserInfoDto>();
            formCurrentUserInfoCrc = string.Empty;
            Success = false;
        }

        public List<FormDataUserInfoDto> formList { get; set; }
        public string formCurrentUserInfoCrc { get; set; }

        public bool Success { get; set; }
    }

    /// <summary>
    /// Only this entry class carries [Serializable]; the wrapping response class does not.
    /// </summary>
    [Serializable]
    public class FormDataUserInfoDto
    {
        public FormDataUserInfoDto()
        {
            formUserInfoType = string.Empty;
            idForm = 0;
            idFormQuestion = 0;
            value = string.Empty;
            // limitIdVehicle is held as a string, unlike the Int64 ids idForm and idFormQuestion.
            limitIdVehicle = string.Empty;
        }

        public string formUserInfoType { get; set; }
        public Int64 idForm { get; set; }
        public Int64 idFormQuestion { get; set; }
        public string value { get; set; }
        public string limitIdVehicle { get; set; }
    }
}
