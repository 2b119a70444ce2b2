namespace DortaNix.Common.Dto.Duo
{
    /// <summary>
    /// A client's Duo two-factor settings, kept serialised in the DuoApiDto client setting.
    /// </summary>
    public class DuoApiDto
    {
        public DuoApiDto()
        {
            DuoIntegrationKey = string.Empty;
            DuoSecretKey = string.Empty;
            DuoApiHostName = string.Empty;
        }

        public string DuoIntegrationKey { get; set; }
        public string DuoSecretKey { get; set; }
        public string DuoApiHostName { get; set; }
    }
}
