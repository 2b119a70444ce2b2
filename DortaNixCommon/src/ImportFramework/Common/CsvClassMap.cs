using System;
using System.Linq.Expressions;
using System.Reflection;

namespace CsvHelper.Configuration
{
	/// <summary>
	/// The class-map base the import maps were written against (CsvHelper before 3.0). CsvHelper 12 calls it
	/// ClassMap&lt;T&gt;; this keeps the old name and the two calls the maps use: Map(PropertyInfo) and
	/// References(map instance, member).
	/// </summary>
	public abstract class CsvClassMap<T> : ClassMap<T>
	{
		protected MemberMap Map(MemberInfo member)
		{
			return Map(typeof(T), member);
		}

		protected void References(ClassMap map, Expression<Func<T, object>> expression)
		{
			var body = expression.Body is UnaryExpression unary ? unary.Operand : expression.Body;
			ReferenceMaps.Add(new MemberReferenceMap(((MemberExpression)body).Member, map));
		}
	}
}
