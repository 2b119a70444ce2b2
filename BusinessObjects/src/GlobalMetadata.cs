/*
 * Decrypts values of columns named in a lazily filled list, returning all other values unchanged.
 */
using System;
using System.Collections.Generic;

namespace BusinessObjects
{
	public class GlobalMetadata
	{
		public static object GetColumnCheck(object obj, string columnName)
		{
			Init();
			// Both sides are lower-cased, so matching ignores case; a null columnName throws here.
			if(encyptColumns.Contains(columnName.ToLower()))
			{
				obj = Decrypt(obj);
			}
			return obj;
		}

		static private object Decrypt(object obj)
		{
			if (!(obj is string))
				return obj;

			return DataAccess.Helpers.DecryptString((string)obj);
		}

		static private List<string> encyptColumns = new List<string>();
		static private bool InitComplete = false;
		static private void Init()
		{
			if (InitComplete) 
				return;
			lock (encyptColumns)
			{
				// Rechecked under the lock so simultaneous first calls add the entry only once.
				if (InitComplete)
					return;
				encyptColumns.Add("clientemailsmtppassword".ToLower());
				InitComplete = true;
			}
		}
	}
}
