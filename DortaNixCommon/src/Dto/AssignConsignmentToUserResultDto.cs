/*
 * Two result objects report the outcome of assigning a consignment or an order to a user: an enum
 * result that defaults to Success, plus a list of warning notes. Each one exposes the notes as a
 * single string joined with Environment.NewLine, rebuilt from the list on every read. The
 * consignment variant also flags whether the item is a pickup or a subdocket.
 */
using System;
using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public class AssignConsignmentToUserResultDto
    {
        public AssignConsignmentToUserResultDto()
        {
            this.Result = AssignConsignmentToUserResult.Success;
            this.WarningNotes = new List<string>();
            this.IsPickup = false;
            this.IsSubdocket = false;
        }

        public AssignConsignmentToUserResult Result { get; set; }
        public bool IsPickup { get; set; }
        public bool IsSubdocket { get; set; }

        public List<string> WarningNotes { get; set; }
        /// <summary>
        /// This property is read-only and is rebuilt on each access. WarningNotes must be non-null
        /// here, because Count is read first.
        /// </summary>
        public string WarningNoteString
        {
            get
            {
                if (this.WarningNotes.Count > 0)
                {
                    // Convert list to string

                    string result = string.Empty;

                    foreach (string s in this.WarningNotes)
                    {
                        // A separator is added only once result is non-empty. Notes ["A","B"] give
                        // "A", NewLine, "B", while ["", "B"] give just "B", because the empty
                        // first note leaves result empty.
                        result = result + (result == string.Empty ? "" : Environment.NewLine) + s;
                    }

                    return result;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// Has the same shape and joining rule as the consignment result, without the pickup and
    /// subdocket flags.
    /// </summary>
    public class AssignOrderToUserResultDto
    {
        public AssignOrderToUserResultDto()
        {
            this.Result = AssignOrderToUserResult.Success;
            this.WarningNotes = new List<string>();
        }

        public AssignOrderToUserResult Result { get; set; }

        public List<string> WarningNotes { get; set; }
        public string WarningNoteString
        {
            get
            {
                if (this.WarningNotes.Count > 0)
                {
                    // Convert list to string

                    string result = string.Empty;

                    foreach (string s in this.WarningNotes)
                    {
                        result = result + (result == string.Empty ? "" : Environment.NewLine) + s;
                    }

                    return result;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
    }
}
