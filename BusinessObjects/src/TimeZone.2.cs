using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    /// <summary>
    /// Encapsulates the 'TimeZone' table
    /// </summary>

	[Serializable]
	public partial class TimeZone : esTimeZone
	{
	}
}
