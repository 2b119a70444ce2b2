/*
 * Log entry describing a change to one field of a data set: old and new value, user, data type
 * details and session. The entry is built through the parameterless constructor or the full
 * constructor.
 */
using System;

namespace DortaNix.Common.Logging
{
  public class DataChangeLogger : LoggingBase
  {
    public DataChangeLogger() { }
    public Int64 Id { get; set; }
    public String DataSetname { get; set; }
    public String FieldName { get; set; }
    public String OldValue { get; set; }
    public String NewValue { get; set; }
    public String Username { get; set; }
    public Int64 IdSession { get; set; }
    public String DataType { get; set; }
    public String DataTypeExtraInfo { get; set; }
    public String UsersTimeZoneId { get; set; }

    public DataChangeLogger(Int64 id, String dataSetName, String fieldName, String oldValue, String newValue, String username, String dataType, String dataTypeExtraInfo, Int64 idSession)
    {
      this.Id = id;
      this.DataSetname = dataSetName;
      this.FieldName = fieldName;
      this.OldValue = oldValue;
      this.NewValue = newValue;
      this.Username = username;
      this.DataType = dataType;
      this.DataTypeExtraInfo = dataTypeExtraInfo;
      // A session id of zero or below is ignored, so IdSession stays 0. UsersTimeZoneId is not set
      // by this constructor.
      if (idSession > 0)
        this.IdSession = idSession;
    }
  }
}
