using System;
using System.Collections.Generic;
using System.Linq;

using EntitySpaces.Core;

namespace BusinessObjects
{
	/// <summary>
	/// Switch shared by every audit-logged collection: while false, reads are not audit-logged.
	/// </summary>
	public static class esEntityCollectionWAuditLog
	{
		private static bool logRead = true;

		public static bool LogRead
		{
			get { return logRead; }
			set { logRead = value; }
		}
	}

	/// <summary>
	/// Collection base that keeps track of run-time columns: columns found on the loaded rows that
	/// the table metadata does not declare (for example joined or aliased select columns). The
	/// last set seen is kept per collection type.
	/// </summary>
	[Serializable]
	abstract public class esEntityCollectionWAuditLog<T> : esEntityCollection<T>
		where T : esEntity, new()
	{
		private static readonly Dictionary<Type, List<string>> runTimeColumns = new Dictionary<Type, List<string>>();

		/// <summary>
		/// Set once the run-time columns of this collection have been checked.
		/// </summary>
		protected bool columnsListAreDeclared = false;

		/// <summary>
		/// Collects the run-time columns of the loaded rows and stores them for this collection
		/// type. Returns true when they differ from the set stored before.
		/// </summary>
		protected bool DealWithRunTimeColumnChanges()
		{
			List<string> found = new List<string>();
			for (int i = 0; i < this.Count; i++)
			{
				foreach (string column in this[i].GetCurrentListOfColumns())
				{
					if (this.Meta.Columns.FindByColumnName(column) == null && !found.Contains(column))
					{
						found.Add(column);
					}
				}
			}

			lock (runTimeColumns)
			{
				List<string> known;
				if (!runTimeColumns.TryGetValue(this.GetType(), out known))
				{
					known = new List<string>();
				}
				if (known.Count == found.Count && !found.Except(known).Any())
				{
					return false;
				}
				runTimeColumns[this.GetType()] = found;
				return true;
			}
		}

		/// <summary>
		/// The run-time columns last stored for the given collection type; empty if none.
		/// </summary>
		protected IEnumerable<string> GetRunTimeColumns(Type collectionType)
		{
			lock (runTimeColumns)
			{
				List<string> columns;
				if (runTimeColumns.TryGetValue(collectionType, out columns))
				{
					return columns.ToArray();
				}
				return new string[0];
			}
		}
	}
}
