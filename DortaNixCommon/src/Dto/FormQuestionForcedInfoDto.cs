/*
 * Pairs a question type and its text with a fixed answer, all set through the constructor and
 * still writable afterwards.
 */
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public class FormQuestionForcedInfoDto
    {
        public FormQuestionForcedInfoDto(FormQuestionType questionType, string question, bool forcedAnswer)
        {
            QuestionType = questionType;
            Question = question;
            ForcedAnswer = forcedAnswer;
        }
        public FormQuestionType QuestionType { get; set; }
        public string Question { get; set; }
        public bool ForcedAnswer { get; set; }
    }
}
