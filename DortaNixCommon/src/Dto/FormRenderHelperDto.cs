/*
 * Carries submit button settings for form rendering: empty button text by default, and col-md-12
 * as its wrapper's column class.
 */
namespace DortaNix.Common.Dto
{
    public class FormRenderHelperDto
    {
        public FormRenderHelperDto()
        {
            SubmitButtonText = string.Empty;
            SubmitButtonDivColSize = "col-md-12";
        }
        public string SubmitButtonText { get; set; }
        public string SubmitButtonDivColSize { get; set; }
    }
}
