/*
 * Serializable logo settings. The full path and file location id start blank, and the mobile logo
 * name starts as "NotValid".
 */
using System;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class ClientLogoSettingsDto
    {
        public ClientLogoSettingsDto()
        {
            this.FullPath = string.Empty;
            this.LogoMobileName = "NotValid";
            this.IdFileLocation = 0;
        }

        public string FullPath { get; set; }
        public string LogoMobileName { get; set; }
        public long IdFileLocation { get; set; }
    }
}
