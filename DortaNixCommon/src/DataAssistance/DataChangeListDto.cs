/*
 * Holds one row of a change-history grid: the changed field, its old and new values, the user and
 * the date. The JqGridColumn Sort values order the visible columns as Date 1, Field 2, Old Value
 * 3, New Value 4 and User 5. Id is hidden and marks the row key. DateTimeField, TableName and
 * ExtraInfo carry no grid attribute.
 */
using System;
using DortaNix.Common.Attributes;

namespace DortaNix.Common.DataAssistance
{
    public class DataChangeListDto
    {
        public DataChangeListDto()
        {
            // Every string starts empty and DateTimeField starts at DateTime.MinValue, so a new
            // row has no null property.
            this.Id = string.Empty;
            this.Field = string.Empty;
            this.Date = string.Empty;
            this.OldValue = string.Empty;
            NewValue = string.Empty;
            this.User = string.Empty;
            this.DateTimeField = DateTime.MinValue;
            this.TableName = string.Empty;
            this.ExtraInfo = string.Empty;
        }

        [JqGridColumn(Hidden = true, IsId = true, JsonIgnore = true)]
        public string Id { get; set; }
        [JqGridColumn(Title = "Old Value", Sort = 3, Editable = false, Sortable = false)]
        public string OldValue { get; set; }
        [JqGridColumn(Title = "New Value", Sort = 4, Editable = false, Sortable = false)]
        public string NewValue { get; set; }
        [JqGridColumn(Title = "User", Sort = 5, Editable = false, Sortable = false)]
        public string User { get; set; }
        [JqGridColumn(Title = "Date", Sort = 1, Editable = false, Sortable = false)]
        public string Date { get; set; }
        [JqGridColumn(Title = "Field", Sort = 2, Editable = false, Sortable = false)]
        public string Field { get; set; }
        public DateTime DateTimeField { get; set; }
        public string TableName { get; set; }
        public string ExtraInfo { get; set; }
    }
}
