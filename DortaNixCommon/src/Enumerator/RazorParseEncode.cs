namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// The encoding type of the string you want to receive RazorContent as.
    /// </summary>
    public enum RazorParseEncode
    {
        /// <summary>
        /// None is 1, so default(RazorParseEncode) is not a named member.
        /// </summary>
        None = 1,

        UrlEncode = 2,

        XML = 3,

        Json = 4
    }
}
