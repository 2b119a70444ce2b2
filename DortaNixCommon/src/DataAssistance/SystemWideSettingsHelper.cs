/*
 * Stores and reads typed settings as text rows in a name/value table on the database group named
 * Common. Each typed Get and Set overload turns an enum key into its name and passes the key
 * through UserSettingsHelper.GetKey with the value type. The string is then handed to GetValue or
 * SetValue, the only methods that touch the database. Reads see a missing row as the sentinel
 * "NULL" and return the caller's default. Writes insert a row for an unseen name or overwrite the
 * first matching one.
 */
using System;

using BusinessObjects;

using EntitySpaces.DynamicQuery;

using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
	/// <summary>
	/// Keys, values and parsing all pass through the same two private methods below, so a typed
	/// getter and setter must agree on the text format.
	/// </summary>
	public class SystemWideSettingsHelper
	{
		public static string GetString( SystemWideSettingsNames key )
		{
			return SystemWideSettingsHelper.GetStringOrDefault( key.ToString(), string.Empty );
		}
		public static string GetStringOrDefault( SystemWideSettingsNames key, string @default )
		{
			return SystemWideSettingsHelper.GetStringOrDefault( key.ToString(), @default );
		}

		public static string GetString( string key )
		{
			return SystemWideSettingsHelper.GetStringOrDefault( key.ToString(), string.Empty );
		}
		/// <summary>
		/// A row whose stored text is literally "NULL" cannot be told apart from a missing row and
		/// also yields the default.
		/// </summary>
		public static string GetStringOrDefault( string key, string @default )
		{
			key = UserSettingsHelper.GetKey<string>( key );

			string l_strResult = SystemWideSettingsHelper.GetValue( key );

			if( l_strResult == "NULL" ) return @default;

			return l_strResult;
		}

		public static bool SetString( SystemWideSettingsNames key, string value )
		{
			return SystemWideSettingsHelper.SetString( key.ToString(), value );
		}
		public static bool SetString( string key, string value )
		{
			key = UserSettingsHelper.GetKey<string>( key );

			return SystemWideSettingsHelper.SetValue( key, value );
		}

		public static DateTime GetDateTime( SystemWideSettingsNames key )
		{
			return SystemWideSettingsHelper.GetDateTimeOrDefault( key.ToString(), DateTime.MinValue );
		}
		public static DateTime GetDateTimeOrDefault( SystemWideSettingsNames key, DateTime @default )
		{
			return SystemWideSettingsHelper.GetDateTimeOrDefault( key.ToString(), @default );
		}

		public static DateTime GetDateTime( string key )
		{
			return SystemWideSettingsHelper.GetDateTimeOrDefault( key.ToString(), DateTime.MinValue );
		}
		/// <summary>
		/// Values are stored as Ticks, so DateTime.MinValue is written as "0". Reading it back hits
		/// the &lt;= 0 check and returns the default. Text that fails to parse also leaves 0 and
		/// returns the default.
		/// </summary>
		public static DateTime GetDateTimeOrDefault( string key, DateTime @default )
		{
			key = UserSettingsHelper.GetKey<DateTime>( key );

			string l_strResult = SystemWideSettingsHelper.GetValue( key );

			if( l_strResult == "NULL" ) return @default;

			long l_lngResult = 0;
			// The TryParse result is ignored; on failure the out value is 0, which the next check
			// catches.
			long.TryParse( l_strResult, out l_lngResult );

			if( l_lngResult <= 0 ) return @default;

			return new DateTime( l_lngResult );
		}

		public static bool SetDateTime( SystemWideSettingsNames key, DateTime value )
		{
			return SystemWideSettingsHelper.SetDateTime( key.ToString(), value );
		}
		public static bool SetDateTime( string key, DateTime value )
		{
			key = UserSettingsHelper.GetKey<DateTime>( key );

			long l_lngValue = value.Ticks;
			return SystemWideSettingsHelper.SetValue( key, l_lngValue.ToString() );
		}

		public static int GetInt( SystemWideSettingsNames key )
		{
			return SystemWideSettingsHelper.GetIntOrDefault( key.ToString(), 0 );
		}
		public static int GetIntOrDefault( SystemWideSettingsNames key, int @default )
		{
			return SystemWideSettingsHelper.GetIntOrDefault( key.ToString(), @default );
		}
		public static int GetInt( long idClient, string key )
		{
			return SystemWideSettingsHelper.GetIntOrDefault( key.ToString(), 0 );
		}

		/// <summary>
		/// Unlike the DateTime reader, text that fails to parse returns 0 rather than the default.
		/// Only a missing row gives the default.
		/// </summary>
		public static int GetIntOrDefault( string key, int @default )
		{
			key = UserSettingsHelper.GetKey<int>( key );

			string l_strResult = SystemWideSettingsHelper.GetValue( key );

			if( l_strResult == "NULL" ) return @default;

			int l_intResult = 0;
			int.TryParse( l_strResult, out l_intResult );

			return l_intResult;
		}

		public static bool SetInt( SystemWideSettingsNames key, int value )
		{
			return SystemWideSettingsHelper.SetInt( key.ToString(), value );
		}
		public static bool SetInt( string key, int value )
		{
			key = UserSettingsHelper.GetKey<int>( key );

			return SystemWideSettingsHelper.SetValue( key, value.ToString() );
		}

		public static long GetLong( SystemWideSettingsNames key )
		{
			return SystemWideSettingsHelper.GetLongOrDefault( key.ToString(), 0 );
		}
		public static long GetLongOrDefault( SystemWideSettingsNames key, long @default )
		{
			return SystemWideSettingsHelper.GetLongOrDefault( key.ToString(), @default );
		}

		public static long GetLong( string key )
		{
			return SystemWideSettingsHelper.GetLongOrDefault( key.ToString(), 0 );
		}
		/// <summary>
		/// As with ints, only a missing row gives the default; unparseable text gives 0.
		/// </summary>
		public static long GetLongOrDefault( string key, long @default )
		{
			key = UserSettingsHelper.GetKey<long>( key );

			string l_strResult = SystemWideSettingsHelper.GetValue( key );

			if( l_strResult == "NULL" ) return @default;

			long l_intResult = 0;
			long.TryParse( l_strResult, out l_intResult );

			return l_intResult;
		}

		public static bool SetLong( SystemWideSettingsNames key, long value )
		{
			return SystemWideSettingsHelper.SetLong( key.ToString(), value );
		}
		public static bool SetLong( string key, long value )
		{
			key = UserSettingsHelper.GetKey<long>( key );

			return SystemWideSettingsHelper.SetValue( key, value.ToString() );
		}

		public static bool GetBool( SystemWideSettingsNames key )
		{
			return SystemWideSettingsHelper.GetBoolOrDefault( key.ToString(), false );
		}
		public static bool GetBoolOrDefault( SystemWideSettingsNames key, bool @default )
		{
			return SystemWideSettingsHelper.GetBoolOrDefault( key.ToString(), @default );
		}

		public static bool GetBool( string key )
		{
			return SystemWideSettingsHelper.GetBoolOrDefault( key.ToString(), false );
		}
		/// <summary>
		/// Only the exact text "1", as written by SetBool, reads as true. Any other stored text,
		/// such as "true", reads as false.
		/// </summary>
		public static bool GetBoolOrDefault( string key, bool @default )
		{
			key = UserSettingsHelper.GetKey<bool>( key );

			string l_strResult = SystemWideSettingsHelper.GetValue( key );

			if( l_strResult == "NULL" ) return @default;

			return l_strResult == "1" ? true : false;
		}

		public static bool SetBool( SystemWideSettingsNames key, bool value )
		{
			return SystemWideSettingsHelper.SetBool( key.ToString(), value );
		}
		public static bool SetBool( string key, bool value )
		{
			key = UserSettingsHelper.GetKey<bool>( key );

			return SystemWideSettingsHelper.SetValue( key, value ? "1" : "0" );
		}

		public static decimal GetDecimal( SystemWideSettingsNames key )
		{
			return SystemWideSettingsHelper.GetDecimalOrDefault( key.ToString(), decimal.Zero );
		}
		public static decimal GetDecimalOrDefault( SystemWideSettingsNames key, decimal @default )
		{
			return SystemWideSettingsHelper.GetDecimalOrDefault( key.ToString(), @default );
		}

		public static decimal GetDecimal( string key )
		{
			return SystemWideSettingsHelper.GetDecimalOrDefault( key.ToString(), decimal.Zero );
		}
		/// <summary>
		/// decimal.TryParse and decimal.ToString in SetDecimal both use the current culture. A
		/// value written under one decimal separator may parse as 0 under another.
		/// </summary>
		public static decimal GetDecimalOrDefault( string key, decimal @default )
		{
			key = UserSettingsHelper.GetKey<decimal>( key );

			string l_strResult = SystemWideSettingsHelper.GetValue( key );

			if( l_strResult == "NULL" ) return @default;

			decimal l_intResult = 0M;
			decimal.TryParse( l_strResult, out l_intResult );

			return l_intResult;
		}

		public static bool SetDecimal( SystemWideSettingsNames key, decimal value )
		{
			return SystemWideSettingsHelper.SetDecimal( key.ToString(), value );
		}
		public static bool SetDecimal( string key, decimal value )
		{
			key = UserSettingsHelper.GetKey<decimal>( key );

			return SystemWideSettingsHelper.SetValue( key, value.ToString() );
		}

		/// <summary>
		/// Writes are an upsert: the name is looked up first, then a new entity is saved or the
		/// first match is changed and saved. The check and the write are separate steps, so two
		/// writers for a new name could each insert a row.
		/// </summary>
		private static bool SetValue( string key, string value )
		{
			try
			{
				SystemWideSettingsCollection coll = new SystemWideSettingsCollection();
				SystemWideSettingsQuery qry = new SystemWideSettingsQuery();

				// Routes the query to the Common database group, the same group that GetValue
				// reads from.
				qry.ForceDataBaseGroup( DataBaseGroup.Common.ToInt() );

				qry.Where( qry.SystemWideSettingName == key );

				coll.Load( qry );

				// With no match a new row is created. Otherwise only the first loaded row is
				// changed, so duplicate names keep their other values.
				if( coll.Count <= 0 )
				{
					SystemWideSettings ent = new SystemWideSettings();

					ent.SystemWideSetting = value;
					ent.SystemWideSettingName = key;

					ent.Save();
				}
				else
				{
					coll[ 0 ].SystemWideSetting = value;
					coll[ 0 ].Save();
				}

				return true;
			}
			catch( Exception exc )
			{
				exc.Log( "SystemWideSettingsHelper->SetValue()" );
			}

			return false;
		}

		/// <summary>
		/// Has no try/catch, so database errors reach the typed getters and their callers as
		/// exceptions.
		/// </summary>
		private static string GetValue( string key )
		{
			SystemWideSettingsCollection coll = new SystemWideSettingsCollection();
			SystemWideSettingsQuery qry = new SystemWideSettingsQuery();

			qry.ForceDataBaseGroup( DataBaseGroup.Common.ToInt() );

			qry.Where( qry.SystemWideSettingName == key );

			coll.Load( qry );

			// "NULL" marks a missing row for every typed getter. When several rows share a name,
			// the first one loaded is returned.
			if( coll.Count <= 0 ) return "NULL";
			return coll[ 0 ].SystemWideSetting;
		}
	}
}
