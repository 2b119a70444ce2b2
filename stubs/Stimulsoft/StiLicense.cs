// Stands in for Stimulsoft Reports.Net's licence holder (Stimulsoft.Base.StiLicense). The stand-in has no way to
// verify a licence key, so no key turns the trial off: every document it writes carries the trial mark, as the
// unlicensed engine's output does.
namespace Stimulsoft.Base
{
	public static class StiLicense
	{
		public static string Key { get; set; } = string.Empty;

		internal static bool IsLicensed
		{
			get { return false; }
		}
	}
}
