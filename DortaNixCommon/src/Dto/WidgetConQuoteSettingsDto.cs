/*
 * Text and switches for a multi-step quote widget: titles for steps one to seven, messages for no
 * price and no payment method, optional payment button HTML, terms and indemnity URLs, display
 * flags, and a maximum size and weight. The constructor fills the seven titles and the two
 * messages with default English text and leaves the rest empty, false or zero.
 */
using System;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// When manually overriding a value with an empty value use SPACE instead of
    /// empty as ""|{} caused issues with HTML DOM
    /// </summary>
    [Serializable]
    public class WidgetConQuoteSettingsDto
    {
        public WidgetConQuoteSettingsDto()
        {
            Step1Title = "Step 1 - Obtain your quote/price";
            Step2Title = "Step 2 - Review your price and select";
            Step2NoPriceFound = "No price found, please contact our office for further assistance.";
            Step3Title = "Step 3 - Enter the details of this shipment";
            Step4Title = "Step 4 - Select any required additional services";
            Step5Title = "Step 5 - Confirm the details of this shipment";
            Step6Title = "Step 6 - Enter your payment details";
            Step7Title = "Confirmation - Print the below documents";

            NoPaymentMethod = @"Please contact office to arrange payment";

            PaymentButtonHtml = string.Empty;
            // Step2DoNotProceed, PaymentButtonHtml and Step7OverrideEntireText start empty, unlike
            // the titles, so they carry no text until configured.
            Step2DoNotProceed = string.Empty;
            DetailedPriceLayout = false;
            HideConLink = false;
            HideLabelLink = false;
            SkipStepFive = false;
            DisplayTransitTimes = false;

            Step7OverrideEntireText = string.Empty;

            HideNewQuoteButton = false;

            // MaxDims and MaxWeight are decimals that start at zero; nothing in this class gives
            // zero a special meaning, so the code that reads them decides how it is treated.
            MaxDims = 0;
            MaxWeight = 0;

            UrlTC = string.Empty;
            UrlIndemnity = string.Empty;
        }

        public string Step1Title { get; set; }
        public string Step2Title { get; set; }
        public string Step2NoPriceFound { get; set; }
        public string Step2DoNotProceed { get; set; }
        public string Step3Title { get; set; }
        public string Step4Title { get; set; }
        public string Step5Title { get; set; }
        public string Step6Title { get; set; }
        public string Step7Title { get; set; }

        public string PaymentButtonHtml { get; set; }

        public string NoPaymentMethod { get; set; }
        public string UrlTC { get; set; }
        public string UrlIndemnity { get; set; }

        public bool DetailedPriceLayout { get; set; }
        public bool HideConLink { get; set; }
        public bool HideLabelLink { get; set; }
        public bool SkipStepFive { get; set; }
        public bool DisplayTransitTimes { get; set; }
        public string Step7OverrideEntireText { get; set; }
        public bool HideNewQuoteButton { get; set; }

        public decimal MaxDims { get; set; }
        public decimal MaxWeight { get; set; }
    }
}
