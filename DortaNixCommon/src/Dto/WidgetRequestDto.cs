/*
 * Builds a widget request from a dynamic parameter dictionary. The constructor copies the known
 * keys Authorization, TV, QS, reCaptcha and BS into typed properties and keeps the whole
 * dictionary in Parameters. ValidReCaptcha then checks the captcha token, accepting the special
 * key constant before calling the external validator.
 */
using System.Collections.Generic;
using System.Dynamic;

namespace DortaNix.Common.Dto
{
    public class WidgetRequestDto
    {
        public WidgetRequestDto(dynamic para)
        {
            ReCaptcha = string.Empty;

            Authorization = string.Empty;
            TV = string.Empty;
            QueryString = string.Empty;

            BootstrapRequested = false;

            // The dynamic argument is converted to IDictionary<string, dynamic> on assignment, so
            // any other type throws here. A null argument passes this step but makes the loop
            // below throw, because the loop is outside the try.
            Parameters = para;

            //...loop through
            foreach (string key in Parameters.Keys)
                try
                {
                    // Key matching is case-sensitive and unknown keys are ignored; a null value
                    // makes ToString throw, which the catch swallows, so that property keeps its
                    // default.
                    switch (key)
                    {
                        case "Authorization":
                            Authorization = Parameters[key].ToString().Trim();
                            break;
                        case "TV":
                            TV = Parameters[key].ToString().Trim();
                            break;
                        case "QS":
                            QueryString = Parameters[key].ToString().Trim();
                            break;
                        case "reCaptcha":
                            ReCaptcha = Parameters[key].ToString().Trim();
                            break;
                        case "BS":
                            // Only "y" in any case, after trimming, turns this on; "yes" or "1"
                            // leave it false.
                            BootstrapRequested = Parameters[key].ToString().Trim().ToLower() == "y";
                            break;
                    }
                }
                catch
                { //swallow
                }
        }

        public IDictionary<string, dynamic> Parameters { get; set; }

        public string Authorization { get; set; }
        public string TV { get; set; }
        public string QueryString { get; set; }
        public string ReCaptcha { get; set; }
        public bool BootstrapRequested { get; set; }

        /// <summary>
        /// An empty or null token fails without any network call, and the special key is checked
        /// before the validator, so it is never sent to HelperMethods.ReCaptchaValidate.
        /// </summary>
        public bool ValidReCaptcha()
        {
            if (ReCaptcha == null || ReCaptcha == string.Empty)
                return false;

            //...reCAPTCHA special override value for webservers
            if (ReCaptcha == Consts.DortaNixWidgetSpecialKey)
                return true;

            return HelperMethods.ReCaptchaValidate(ReCaptcha);
        }
    }
}
