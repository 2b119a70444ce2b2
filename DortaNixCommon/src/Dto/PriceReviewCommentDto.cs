/*
 * Collects price-review comments, at most one per review type when rows are added through
 * AddComment, and formats them as text.
 */
using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public class PriceReviewCommentDto
    {
        public PriceReviewCommentDto()
        {
            Comments = new List<PriceReviewCommentRowDto>();
        }

        public List<PriceReviewCommentRowDto> Comments { get; set; }

        /// <summary>
        /// Returns true only when a new row was appended. For an existing type, it overwrites the
        /// first matching row's comment and returns false.
        /// </summary>
        public bool AddComment(string comment, PriceReviewRequiredType reviewType)
        {
            var existing = false;
            foreach (var item in Comments)
            {
                if (item.ReviewType == reviewType)
                {
                    existing = true;
                    item.Comment = comment;
                    break;
                }
            }

            if (existing == false)
            {
                Comments.Add(new PriceReviewCommentRowDto()
                {
                    Comment = comment,
                    ReviewType = reviewType
                });

                return true;
            }

            return false;
        }

        /// <summary>
        /// Joins comments with "&lt;br/&gt;". The separator is skipped while the result is still
        /// empty, so leading empty comments leave no stray breaks. Example: "", "a", "b" gives
        /// "a&lt;br/&gt;b".
        /// </summary>
        public override string ToString()
        {
            var value = string.Empty;

            foreach (var item in Comments)
            {
                value += (value == string.Empty ? "" : "<br/>") + item.Comment;
            }

            return value;
        }

        /// <summary>
        /// Joins the display names of the review types with ", ", using the same rule that adds the
        /// separator only after the first non-empty part.
        /// </summary>
        public string IssueList()
        {
            var value = string.Empty;
            foreach (var item in Comments)
            {
                value += (value == string.Empty ? "" : ", ") + item.ReviewType.ToDisplayName();
            }

            return value;
        }
    }

    /// <summary>
    /// One review row; a new row starts with an empty comment and the Unknown type.
    /// </summary>
    public class PriceReviewCommentRowDto
    {
        public PriceReviewCommentRowDto()
        {
            Comment = string.Empty;
            ReviewType = PriceReviewRequiredType.Unknown;
        }

        public string Comment { get; set; }

        public PriceReviewRequiredType ReviewType { get; set; }
    }
}
