/*
 * Carries one field's old and new value plus the display metadata that
 * DataLog.ThreadProcessLogSave turns into a DataChange row and a DataChangeFields entry.
 */
namespace DataAccess
{
    public class DataChangeLogger : LoggingBase
    {
        public DataChangeLogger()
        {
            // Every string starts empty and HiddenDataChange false, so DataLog's equality check,
            // its FieldName.EndsWith call and its cache key never meet a null when a logger sets
            // only some properties.
            LookupForeignKeyFormula = string.Empty;
            LookupRefFormula = string.Empty;
            EnumName = string.Empty;
            DisplayFieldName = string.Empty;
            DataTypeExtraInfo = string.Empty;
            DataType = string.Empty;
            NewValue = string.Empty;
            OldValue = string.Empty;
            FieldName = string.Empty;
            DataSetname = string.Empty;
            HiddenDataChange = false;
        }

        /// <summary>
        /// Key of the changed row; it is copied into both the DataChange and the StatusChanges
        /// record.
        /// </summary>
        public long Id { get; set; }
        public string DataSetname { get; set; }
        public string FieldName { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
        public string DataType { get; set; }
        public string DataTypeExtraInfo { get; set; }
        public string DisplayFieldName { get; set; }
        public string EnumName { get; set; }
        public string LookupRefFormula { get; set; }
        public string LookupForeignKeyFormula { get; set; }
        public bool HiddenDataChange { get; set; }
    }
}
