// Stands in for Stimulsoft Reports.Net's report dictionary (Stimulsoft.Report.Dictionary): the report's data
// connections and variables, the members the project calls only. Connections are kept, never opened.
using System.Collections;
using System.Collections.Generic;

namespace Stimulsoft.Report.Dictionary
{
	public class StiDictionary
	{
		public List<StiDatabase> Databases { get; } = new List<StiDatabase>();

		public StiVariablesCollection Variables { get; } = new StiVariablesCollection();
	}

	public abstract class StiDatabase
	{
		protected StiDatabase(string name)
		{
			Name = name;
		}

		public string Name { get; set; }
	}

	public class StiSqlDatabase : StiDatabase
	{
		public StiSqlDatabase(string name, string connectionString) : base(name)
		{
			ConnectionString = connectionString;
		}

		public string ConnectionString { get; set; }
	}

	public class StiVariable
	{
		public StiVariable(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }

		public object ValueObject { get; set; }

		/// <summary>The value as text.</summary>
		public string Value
		{
			get { return ValueObject?.ToString(); }
		}
	}

	/// <summary>Variables by name, kept in the order they were added.</summary>
	public class StiVariablesCollection : IEnumerable<StiVariable>
	{
		private readonly List<StiVariable> variables = new List<StiVariable>();

		public bool Contains(string name)
		{
			return Find(name) != null;
		}

		/// <summary>Null for a name the report does not hold.</summary>
		public StiVariable this[string name]
		{
			get { return Find(name); }
		}

		internal void Set(string name, object value)
		{
			StiVariable variable = Find(name);
			if (variable == null)
			{
				variable = new StiVariable(name);
				variables.Add(variable);
			}
			variable.ValueObject = value;
		}

		public IEnumerator<StiVariable> GetEnumerator()
		{
			return variables.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		private StiVariable Find(string name)
		{
			return variables.Find(v => v.Name == name);
		}
	}
}
