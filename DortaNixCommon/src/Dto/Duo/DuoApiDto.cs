namespace DortaNix.Common.Dto.Duo
{
    /// <summary>
    /// A client's Duo two-factor settings, kept serialised in the DuoApiDto client setting.
    /// </summary>
    public class DuoApiDto
    {
        public DuoApiDto()
        {
            IntegrationKey = string.Empty;
            SecretKey = string.Empty;
            ApiHost = string.Empty;
        }

        public string IntegrationKey { get; set; }
        public string SecretKey { get; set; }
        public string ApiHost { get; set; }
    }
}
