/*
 * Describes the six columns of the ServicesSchedules table to the EntitySpaces runtime, giving
 * each one's name, ordinal, CLR and es type, and the limits the entity code reads back. Entity
 * setters and lookups such as FindByPropertyName search the column collection built in this
 * constructor.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
 public partial class ServicesSchedulesMetadata : esMetadata, IMetadata
	{
 /// <summary>
 /// Database column names. Entity properties use them as keys when they read and write stored
 /// values.
 /// </summary>
 public class ColumnNames
		{ 
			 public const string IdServicesSchedules = "IdServicesSchedules";
			 public const string IdServices = "IdServices";
			 public const string ServicesScheduleDay = "ServicesScheduleDay";
			 public const string ServicesScheduleStartTime = "ServicesScheduleStartTime";
			 public const string ServicesScheduleEndTime = "ServicesScheduleEndTime";
			 public const string ServicesScheduleInterval = "ServicesScheduleInterval";
		}
  
 /// <summary>
 /// Property names. They match the column names one for one, so a lookup by either name reaches the
 /// same column.
 /// </summary>
 public class PropertyNames
		{ 
			 public const string IdServicesSchedules = "IdServicesSchedules";
			 public const string IdServices = "IdServices";
			 public const string ServicesScheduleDay = "ServicesScheduleDay";
			 public const string ServicesScheduleStartTime = "ServicesScheduleStartTime";
			 public const string ServicesScheduleEndTime = "ServicesScheduleEndTime";
			 public const string ServicesScheduleInterval = "ServicesScheduleInterval";
		}
		public ServicesSchedulesMetadata()
		{		
			
			// Columns are added in ordinal order 0 to 5, and each one's ordinal matches its
			// position in the collection.
			m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;

			// The key column is auto-incremented, so a new row gets its value from the database
			// rather than from the caller.
			c = new esColumnMetadata("IdServicesSchedules", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdServicesSchedules";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdServices", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdServices";
			c.NumericPrecision = 19;
			// IdServices is the only column marked nullable, which is why the entity exposes it as
			// long? and can clear it.
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ServicesScheduleDay", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "ServicesScheduleDay";
			// The entity's ServicesScheduleDay setter reads this 50 and cuts longer strings down
			// to it.
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ServicesScheduleStartTime", 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ServicesScheduleStartTime";
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ServicesScheduleEndTime", 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ServicesScheduleEndTime";
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ServicesScheduleInterval", 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ServicesScheduleInterval";
			c.NumericPrecision = 10;
			m_columns.Add(c);
		}
	}
}
