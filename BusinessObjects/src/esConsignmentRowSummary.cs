/*
 * Maps one row of a consignment row summary table onto an EntitySpaces entity, giving typed
 * properties, string-based access and loading by primary key. Typed properties read and write
 * column values through the base class's typed get and set helpers. String setters cut text to the
 * column's metadata length, and change notifications are raised only when the base setter returns
 * true. The nested esStrings view and SetProperty turn text into these typed properties, so text
 * input passes through the same setters. Connection naming is shared state: the constructor and
 * ForceDataBaseGroup name the connection, LoadByPrimaryKeyDynamic copies a query's connection name
 * back onto the entity, and Load or InitQuery give the query this entity's connection and load
 * callback before it runs.
 */
using System;

namespace BusinessObjects
{

	/// <summary>
	/// Abstract and serializable, so instances always come from a derived type. When serialized,
	/// the cached esStrings view is left out, and the query field and cached Consignment are
	/// included unless the derived type says otherwise.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentRowSummary : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// first connection name always comes from group 0; a caller that needs another group must
		/// call ForceDataBaseGroup afterwards.
		/// </summary>
		public esConsignmentRowSummary()
		{

			// Passes the table name and the label "Constructor" to SessionData along with the
			// group, and the returned name becomes the entity's connection name for everything
			// loaded or saved later.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentRowSummary", "Constructor");
		}

		/// <summary>
		/// Switches the entity to another database group by storing the number and naming the
		/// connection again from it. A Query object already built by the Query property keeps the
		/// name it copied at creation, so call this before the first use of Query or Load.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Stored before the lookup on the next line, because that lookup and any later
			// LoadByPrimaryKeyDynamic call both read this field.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Same lookup as the constructor, except that it uses the stored group and the label
			// "ForceDataBaseGroup".
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentRowSummary", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Database group number used when connection names are built: the constructor reads it as
		/// 0, ForceDataBaseGroup sets it, and LoadByPrimaryKeyDynamic hands it on to the query it
		/// creates.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Cached related Consignment reached through IdConsignment. The IdConsignment setter sets
		/// it to null whenever the key changes, so a stale parent object is not kept. Marked
		/// non-CLS-compliant because a name with a leading underscore, visible to derived types,
		/// breaks CLS naming rules.
		/// </summary>
		[System.CLSCompliant(false)]
		internal protected Consignment _UpToConsignmentByIdConsignment;

		/// <summary>
		/// Hides the base GetColumn with a plain public method. The raw value from the base class
		/// and the column name both go to GlobalMetadata.GetColumnCheck, and whatever that returns
		/// is passed straight back to the caller.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// 	Loads an entity by primary key
		/// 	using dynamic SQL or Stored Procedure as set in the connection's SqlAccessType.
		/// </summary>
		/// <param name="idConsignmentRowSummary">.</param>
		/// <returns>Returns true on success, false on failure or if not found.</returns>
		virtual public bool LoadByPrimaryKey(System.Int64 idConsignmentRowSummary)
		{
			// The choice follows the access type already set on this entity's connection:
			// DynamicSQL builds a query, and every other value takes the stored procedure path.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idConsignmentRowSummary);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idConsignmentRowSummary);
		}

		/// <summary>
		/// 	Loads an entity by primary key
		/// 	using dynamic SQL or Stored Procedure as indicated in SqlAccessType.
		/// </summary>
		/// <param name="sqlAccessType">Enum. DynamicSQL | StoredProcedure.</param>
		/// <param name="idConsignmentRowSummary">.</param>
		/// <returns>Returns true on success, false on failure or if not found.</returns>
		virtual public bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idConsignmentRowSummary)
		{
			// Same dispatch as the overload above, but the caller's access type wins and the
			// connection's own SqlAccessType setting is not read.
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idConsignmentRowSummary);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idConsignmentRowSummary);
		}

		/// <summary>
		/// Builds a one-condition query on the key column and loads it through Load. It returns
		/// true when the load reports success, and false when nothing matches.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idConsignmentRowSummary)
		{
			// A new query per call, so filters from an earlier Query on this entity do not carry
			// into the key lookup.
			ConsignmentRowSummaryQuery query = new ConsignmentRowSummaryQuery();
			// Carries this entity's database group onto the query, so both name their connection
			// from the same group number.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Sends the query to the read-write database; it is called after the group is set,
			// because the connection name copied on the next line depends on both settings.
			query.ReadWriteDb();
			// Copies the query's connection name onto the entity, so later saves through this
			// entity use the same database the row was read from. Doing this before Load matters:
			// InitQuery gives the query this connection only when the query lacks one.
			this.es.Connection.Name = query.es2.Connection.Name;
			// Single equality filter on the primary key; a key with no matching row leads Load to
			// return false.
			query.Where(query.IdConsignmentRowSummary == idConsignmentRowSummary);
			// Load keeps this query as the entity's Query, so after the call the Query property
			// returns this filtered query instead of a fresh one.
			return this.Load(query);
		}

		/// <summary>
		/// Takes the stored procedure path. It neither applies forceDatabaseGroup nor switches to
		/// the read-write database; it runs on whatever connection name the entity already holds.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idConsignmentRowSummary)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The parameter name must match the procedure's parameter, without any prefix, as
			// written here; renaming the key property does not change this string.
			parms.Add("IdConsignmentRowSummary", idConsignmentRowSummary);
			// Goes to base.Load, not to this class's Load overload, so no performance log entry is
			// written and the Query property is left unchanged.
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// 	Sets the value on the entity for all properties defined by the dictionary.
		///		<para>Example: Entity.SetProperties(new System.Collections.Hashtable());</para>
		/// 
		/// </summary>
		///	<param name = "values">IDictionary</param>
		override public void SetProperties(System.Collections.IDictionary values)
		{
			// Keys are cast to string as they are enumerated, so a non-string key throws
			// InvalidCastException. Values are applied in the dictionary's enumeration order, and
			// when one fails, the values set before it stay on the entity. An empty dictionary
			// changes nothing.
			foreach (string propertyName in values.Keys)
			{
				// Each value goes through SetProperty, so an unknown name throws and stops the
				// loop at that key.
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Routes a value by property name along three paths: a known property given text or null
		/// goes through the esStrings parsers, a known property given a typed value goes to the
		/// typed setter, and a name that metadata does not know but that is in the entity's columns
		/// is set raw. Any other name throws.
		/// </summary>
		override public void SetProperty(string name, object value)
		{
			// The lookup is by property name, not by column name, so the switch labels below must
			// match the metadata's property names exactly.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null counts as text, so clearing a value always goes through the esStrings
				// setters, which decide per property whether null clears the column or is ignored.
				if (value == null || value is System.String)
				{
					// Text is parsed by the esStrings setter of the same name. For example,
					// SetProperty("Weight", "42") calls str.Weight, which runs
					// Convert.ToInt32("42") and stores 42 through the Weight property.
					switch (name)
					{
						// A null or empty key string is ignored by the esStrings setter because
						// the key property is not nullable, so the entity keeps its current key.
						case "IdConsignmentRowSummary":
							this.str.IdConsignmentRowSummary = (System.String)value;
							break;
						case "IdConsignment":
							this.str.IdConsignment = (System.String)value;
							break;
						// Quantity is also non-nullable, so null or "" leaves it unchanged. Text
						// such as "4.5" throws FormatException from Convert.ToInt32, and it is not
						// rounded.
						case "Quantity":
							this.str.Quantity = (System.String)value;
							break;
						case "Description":
							this.str.Description = (System.String)value;
							break;
						// Same rule as Quantity: "3000000000" is too large for Int32, so
						// Convert.ToInt32 throws OverflowException, and nothing is stored.
						case "Weight":
							this.str.Weight = (System.String)value;
							break;
						// Nullable decimal: null or "" clears Length. Other text is parsed with
						// the current culture, so "12.5" gives 12.5 only where the decimal
						// separator is a dot.
						case "Length":
							this.str.Length = (System.String)value;
							break;
						case "Width":
							this.str.Width = (System.String)value;
							break;
						case "Height":
							this.str.Height = (System.String)value;
							break;
						case "CubicQty":
							this.str.CubicQty = (System.String)value;
							break;
						case "Cubic":
							this.str.Cubic = (System.String)value;
							break;
						case "ConsignmentRowCrc":
							this.str.ConsignmentRowCrc = (System.String)value;
							break;
						case "Reference":
							this.str.Reference = (System.String)value;
							break;
						// String columns pass text through unchanged except that "" is stored as
						// null, and the property setter then cuts the text to the column's maximum
						// length.
						case "Uom":
							this.str.Uom = (System.String)value;
							break;
						case "StockCode":
							this.str.StockCode = (System.String)value;
							break;
						// PalletQty is nullable, so unlike Quantity, null or "" clears it instead
						// of being ignored.
						case "PalletQty":
							this.str.PalletQty = (System.String)value;
							break;
						case "ConsignmentRowSummaryExtra1":
							this.str.ConsignmentRowSummaryExtra1 = (System.String)value;
							break;
						case "ConsignmentRowSummaryExtra2":
							this.str.ConsignmentRowSummaryExtra2 = (System.String)value;
							break;
						case "ConsignmentRowSummaryStatus":
							this.str.ConsignmentRowSummaryStatus = (System.String)value;
							break;
						case "ConsignmentRowDangerousGoodsNotes":
							this.str.ConsignmentRowDangerousGoodsNotes = (System.String)value;
							break;
						case "ConsignmentRowForceFreightItem":
							this.str.ConsignmentRowForceFreightItem = (System.String)value;
							break;
						case "ConsignmentRowIdDangerousGoods":
							this.str.ConsignmentRowIdDangerousGoods = (System.String)value;
							break;
						case "ConsignmentRowIdItemTypeForReports":
							this.str.ConsignmentRowIdItemTypeForReports = (System.String)value;
							break;
						case "ConsignmentRowOrderSummary":
							this.str.ConsignmentRowOrderSummary = (System.String)value;
							break;
						case "ConsignmentRowForceFreightItemAgents":
							this.str.ConsignmentRowForceFreightItemAgents = (System.String)value;
							break;
						case "ConsignmentRowChargeWeight":
							this.str.ConsignmentRowChargeWeight = (System.String)value;
							break;
						case "ConsignmentRowChargeLength":
							this.str.ConsignmentRowChargeLength = (System.String)value;
							break;
						case "ConsignmentRowChargeWidth":
							this.str.ConsignmentRowChargeWidth = (System.String)value;
							break;
						case "ConsignmentRowChargeHeight":
							this.str.ConsignmentRowChargeHeight = (System.String)value;
							break;
						case "ConsignmentRowChargeCubicQty":
							this.str.ConsignmentRowChargeCubicQty = (System.String)value;
							break;
						case "ConsignmentRowChargeCubic":
							this.str.ConsignmentRowChargeCubic = (System.String)value;
							break;
						case "ConsignmentRowForceFreightItemAgentsPickup":
							this.str.ConsignmentRowForceFreightItemAgentsPickup = (System.String)value;
							break;
						case "QuantityDecimal":
							this.str.QuantityDecimal = (System.String)value;
							break;
						case "ConsignmentRowChargeQty":
							this.str.ConsignmentRowChargeQty = (System.String)value;
							break;
						case "WeightDecimal":
							this.str.WeightDecimal = (System.String)value;
							break;
						case "ItemContentsDescription":
							this.str.ItemContentsDescription = (System.String)value;
							break;
						case "ConsignmentRowDgContainerType":
							this.str.ConsignmentRowDgContainerType = (System.String)value;
							break;
						case "ConsignmentRowDgNumberOfContainers":
							this.str.ConsignmentRowDgNumberOfContainers = (System.String)value;
							break;
						case "ConsignmentRowDgAggregateWeight":
							this.str.ConsignmentRowDgAggregateWeight = (System.String)value;
							break;
						// Parsed with Convert.ToBoolean, which accepts "True" or "false" in any
						// case but throws FormatException for "1" or "yes".
						case "ConsignmentRowContainsLarge":
							this.str.ConsignmentRowContainsLarge = (System.String)value;
							break;
						case "ConsignmentRowOriginalWeight":
							this.str.ConsignmentRowOriginalWeight = (System.String)value;
							break;
						case "ConsignmentRowOriginalLength":
							this.str.ConsignmentRowOriginalLength = (System.String)value;
							break;
						case "ConsignmentRowOriginalWidth":
							this.str.ConsignmentRowOriginalWidth = (System.String)value;
							break;
						case "ConsignmentRowOriginalHeight":
							this.str.ConsignmentRowOriginalHeight = (System.String)value;
							break;
						case "ConsignmentRowCustomerCubicMulti":
							this.str.ConsignmentRowCustomerCubicMulti = (System.String)value;
							break;
						case "ConsignmentRowIdDangerousGoods2":
							this.str.ConsignmentRowIdDangerousGoods2 = (System.String)value;
							break;
						case "ConsignmentRowDgContainerType2":
							this.str.ConsignmentRowDgContainerType2 = (System.String)value;
							break;
						case "ConsignmentRowDgNumberOfContainers2":
							this.str.ConsignmentRowDgNumberOfContainers2 = (System.String)value;
							break;
						case "ConsignmentRowDgAggregateWeight2":
							this.str.ConsignmentRowDgAggregateWeight2 = (System.String)value;
							break;
						case "ConsignmentRowDangerousGoodsNotes2":
							this.str.ConsignmentRowDangerousGoodsNotes2 = (System.String)value;
							break;
						// Last text case; a name that exists in metadata but has no case here is
						// accepted silently and changes nothing.
						case "ConsignmentRowCustomerWeightValueCharged":
							this.str.ConsignmentRowCustomerWeightValueCharged = (System.String)value;
							break;
					}
				}
				else
				{
					// Only non-string columns appear here, so a typed value for a text column,
					// such as the number 5 for Description, matches no case and is dropped without
					// any error.
					switch (name)
					{
						case "IdConsignmentRowSummary":
							// Null never reaches this branch, so the test is in effect an exact
							// type check on the boxed value. A boxed Int32 such as 7 for this
							// Int64 key is not assigned, yet the notification on the following
							// line is still raised.
							if (value == null || value is System.Int64)
								this.IdConsignmentRowSummary = (System.Int64)value;
							OnPropertyChanged("IdConsignmentRowSummary");
							break;
						case "IdConsignment":
							// Assigning through the IdConsignment property rather than the base
							// setter means that a changed key also clears the cached Consignment.
							if (value == null || value is System.Int64)
								this.IdConsignment = (System.Int64?)value;
							// Raised whether or not the value changed or was assigned at all; the
							// property setter raises its own notification when the value really
							// changes.
							OnPropertyChanged("IdConsignment");
							break;
						case "Quantity":
							// Needs exactly a boxed Int32: a long 5L or a decimal 5m fails the is
							// test, so the quantity stays as it was.
							if (value == null || value is System.Int32)
								this.Quantity = (System.Int32)value;
							OnPropertyChanged("Quantity");
							break;
						case "Weight":
							if (value == null || value is System.Int32)
								this.Weight = (System.Int32)value;
							OnPropertyChanged("Weight");
							break;
						case "Length":
							// Boxed Decimal only, so a double such as 2.5 is not assigned; callers
							// holding a double must convert it first or pass it as text.
							if (value == null || value is System.Decimal)
								this.Length = (System.Decimal?)value;
							OnPropertyChanged("Length");
							break;
						case "Width":
							if (value == null || value is System.Decimal)
								this.Width = (System.Decimal?)value;
							OnPropertyChanged("Width");
							break;
						case "Height":
							if (value == null || value is System.Decimal)
								this.Height = (System.Decimal?)value;
							OnPropertyChanged("Height");
							break;
						case "CubicQty":
							if (value == null || value is System.Decimal)
								this.CubicQty = (System.Decimal?)value;
							OnPropertyChanged("CubicQty");
							break;
						case "Cubic":
							if (value == null || value is System.Decimal)
								this.Cubic = (System.Decimal?)value;
							OnPropertyChanged("Cubic");
							break;
						case "PalletQty":
							// Nullable target, but null has already gone to the text path, so here
							// only a real Int32 value is stored.
							if (value == null || value is System.Int32)
								this.PalletQty = (System.Int32?)value;
							OnPropertyChanged("PalletQty");
							break;
						case "ConsignmentRowSummaryStatus":
							if (value == null || value is System.Int32)
								this.ConsignmentRowSummaryStatus = (System.Int32?)value;
							OnPropertyChanged("ConsignmentRowSummaryStatus");
							break;
						case "ConsignmentRowIdDangerousGoods":
							if (value == null || value is System.Int64)
								this.ConsignmentRowIdDangerousGoods = (System.Int64?)value;
							OnPropertyChanged("ConsignmentRowIdDangerousGoods");
							break;
						case "ConsignmentRowIdItemTypeForReports":
							if (value == null || value is System.Int64)
								this.ConsignmentRowIdItemTypeForReports = (System.Int64?)value;
							OnPropertyChanged("ConsignmentRowIdItemTypeForReports");
							break;
						case "ConsignmentRowChargeWeight":
							if (value == null || value is System.Int32)
								this.ConsignmentRowChargeWeight = (System.Int32?)value;
							OnPropertyChanged("ConsignmentRowChargeWeight");
							break;
						case "ConsignmentRowChargeLength":
							if (value == null || value is System.Decimal)
								this.ConsignmentRowChargeLength = (System.Decimal?)value;
							OnPropertyChanged("ConsignmentRowChargeLength");
							break;
						case "ConsignmentRowChargeWidth":
							if (value == null || value is System.Decimal)
								this.ConsignmentRowChargeWidth = (System.Decimal?)value;
							OnPropertyChanged("ConsignmentRowChargeWidth");
							break;
						case "ConsignmentRowChargeHeight":
							if (value == null || value is System.Decimal)
								this.ConsignmentRowChargeHeight = (System.Decimal?)value;
							OnPropertyChanged("ConsignmentRowChargeHeight");
							break;
						case "ConsignmentRowChargeCubicQty":
							if (value == null || value is System.Decimal)
								this.ConsignmentRowChargeCubicQty = (System.Decimal?)value;
							OnPropertyChanged("ConsignmentRowChargeCubicQty");
							break;
						case "ConsignmentRowChargeCubic":
							if (value == null || value is System.Decimal)
								this.ConsignmentRowChargeCubic = (System.Decimal?)value;
							OnPropertyChanged("ConsignmentRowChargeCubic");
							break;
						case "QuantityDecimal":
							if (value == null || value is System.Decimal)
								this.QuantityDecimal = (System.Decimal?)value;
							OnPropertyChanged("QuantityDecimal");
							break;
						case "ConsignmentRowChargeQty":
							if (value == null || value is System.Decimal)
								this.ConsignmentRowChargeQty = (System.Decimal?)value;
							OnPropertyChanged("ConsignmentRowChargeQty");
							break;
						case "WeightDecimal":
							if (value == null || value is System.Decimal)
								this.WeightDecimal = (System.Decimal?)value;
							OnPropertyChanged("WeightDecimal");
							break;
						case "ConsignmentRowContainsLarge":
							// A boxed Boolean sets the flag directly; text such as "true" takes
							// the earlier branch and is parsed there.
							if (value == null || value is System.Boolean)
								this.ConsignmentRowContainsLarge = (System.Boolean?)value;
							OnPropertyChanged("ConsignmentRowContainsLarge");
							break;
						case "ConsignmentRowOriginalWeight":
							if (value == null || value is System.Decimal)
								this.ConsignmentRowOriginalWeight = (System.Decimal?)value;
							OnPropertyChanged("ConsignmentRowOriginalWeight");
							break;
						case "ConsignmentRowOriginalLength":
							if (value == null || value is System.Decimal)
								this.ConsignmentRowOriginalLength = (System.Decimal?)value;
							OnPropertyChanged("ConsignmentRowOriginalLength");
							break;
						case "ConsignmentRowOriginalWidth":
							if (value == null || value is System.Decimal)
								this.ConsignmentRowOriginalWidth = (System.Decimal?)value;
							OnPropertyChanged("ConsignmentRowOriginalWidth");
							break;
						case "ConsignmentRowOriginalHeight":
							if (value == null || value is System.Decimal)
								this.ConsignmentRowOriginalHeight = (System.Decimal?)value;
							OnPropertyChanged("ConsignmentRowOriginalHeight");
							break;
						case "ConsignmentRowCustomerCubicMulti":
							if (value == null || value is System.Decimal)
								this.ConsignmentRowCustomerCubicMulti = (System.Decimal?)value;
							OnPropertyChanged("ConsignmentRowCustomerCubicMulti");
							break;
						case "ConsignmentRowIdDangerousGoods2":
							if (value == null || value is System.Int64)
								this.ConsignmentRowIdDangerousGoods2 = (System.Int64?)value;
							OnPropertyChanged("ConsignmentRowIdDangerousGoods2");
							break;
						case "ConsignmentRowCustomerWeightValueCharged":
							// Last typed case. The four duplicate-suffixed text columns and the
							// other string columns have no entries here, by the rule noted at the
							// top of this switch.
							if (value == null || value is System.Decimal)
								this.ConsignmentRowCustomerWeightValueCharged = (System.Decimal?)value;
							OnPropertyChanged("ConsignmentRowCustomerWeightValueCharged");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				this.SetColumn(name, value);
			}
			else
			{
				// Neither metadata nor the loaded columns know the name, so the quoted name goes
				// into a plain Exception message, for example "SetProperty Error: 'Foo' not
				// found".
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}



		/// <summary>
		/// Maps to ConsignmentRowSummary.IdConsignmentRowSummary
		/// </summary>
		virtual public System.Int64 IdConsignmentRowSummary
		{
			get
			{
				// Reads .Value from the base's nullable result, so the column must hold a value.
				// On a new entity whose key is not yet set, .Value throws
				// InvalidOperationException instead of returning 0.
				return base.GetSystemInt64(ConsignmentRowSummaryMetadata.ColumnNames.IdConsignmentRowSummary).Value;
			}

			set
			{
				// The base setter returns true only when it recorded a change, so setting the same
				// key again raises no notification.
				if (base.SetSystemInt64(ConsignmentRowSummaryMetadata.ColumnNames.IdConsignmentRowSummary, value))
					this.OnPropertyChanged("IdConsignmentRowSummary");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.IdConsignment
		/// </summary>
		virtual public System.Int64? IdConsignment
		{
			get
			{
				// Nullable foreign key; null means no parent consignment is linked.
				return base.GetSystemInt64(ConsignmentRowSummaryMetadata.ColumnNames.IdConsignment);
			}

			set
			{
				// Everything in this block runs only on a real change, so setting the same key
				// twice keeps the cached parent.
				if (base.SetSystemInt64(ConsignmentRowSummaryMetadata.ColumnNames.IdConsignment, value))
				{
					// Drops the cached parent so that the next access to the related Consignment
					// is resolved again from the new key.
					this._UpToConsignmentByIdConsignment = null;
					// Tells listeners that the related object is stale too, before the key itself
					// is reported.
					this.OnPropertyChanged("UpToConsignmentByIdConsignment");
					this.OnPropertyChanged("IdConsignment");
				}
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.Quantity
		/// </summary>
		virtual public System.Int32 Quantity
		{
			get
			{
				// Same .Value rule as the key: Quantity must be set or loaded before it is read,
				// or InvalidOperationException is thrown.
				return base.GetSystemInt32(ConsignmentRowSummaryMetadata.ColumnNames.Quantity).Value;
			}

			set
			{
				if (base.SetSystemInt32(ConsignmentRowSummaryMetadata.ColumnNames.Quantity, value))
					this.OnPropertyChanged("Quantity");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.Description
		/// </summary>
		virtual public System.String Description
		{
			get
			{
				// A null column reads as String.Empty, so this getter never returns null; use
				// DescriptionIsNull-style checks or the OrDefaultValue methods elsewhere to tell
				// null from empty. Description itself has neither helper.
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.Description) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.Description);
			}

			set
			{
				// Metadata is looked up by property name; if none is found, the value is stored at
				// full length.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.Description);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					// Cuts overlong text to the column size. With a maximum of 10, a 15-character
					// value keeps its first 10 characters. A maximum of 0 or less turns truncation
					// off, and null passes through as null.
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				// Runs with the text already cut, so the change check compares the shortened value
				// with the stored one.
				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.Description, value))
					this.OnPropertyChanged("Description");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.Weight
		/// </summary>
		virtual public System.Int32 Weight
		{
			get
			{
				// Non-nullable like Quantity, so the getter throws InvalidOperationException when
				// the Weight column holds no value.
				return base.GetSystemInt32(ConsignmentRowSummaryMetadata.ColumnNames.Weight).Value;
			}

			set
			{
				if (base.SetSystemInt32(ConsignmentRowSummaryMetadata.ColumnNames.Weight, value))
					this.OnPropertyChanged("Weight");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.Length
		/// </summary>
		virtual public System.Decimal? Length
		{
			get
			{
				// Returns null when the column is empty; unlike the text properties, there is no
				// empty-value substitute.
				return base.GetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.Length);
			}

			set
			{
				// Null is stored as the column's null value; the notification fires only if the
				// base reports a change.
				if (base.SetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.Length, value))
					this.OnPropertyChanged("Length");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.Width
		/// </summary>
		virtual public System.Decimal? Width
		{
			get
			{
				return base.GetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.Width);
			}

			set
			{
				if (base.SetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.Width, value))
					this.OnPropertyChanged("Width");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.Height
		/// </summary>
		virtual public System.Decimal? Height
		{
			get
			{
				return base.GetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.Height);
			}

			set
			{
				if (base.SetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.Height, value))
					this.OnPropertyChanged("Height");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.CubicQty
		/// </summary>
		virtual public System.Decimal? CubicQty
		{
			get
			{
				return base.GetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.CubicQty);
			}

			set
			{
				if (base.SetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.CubicQty, value))
					this.OnPropertyChanged("CubicQty");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.Cubic
		/// </summary>
		virtual public System.Decimal? Cubic
		{
			get
			{
				// Same pattern as Length: a nullable decimal read straight from the row with no
				// rounding.
				return base.GetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.Cubic);
			}

			set
			{
				if (base.SetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.Cubic, value))
					this.OnPropertyChanged("Cubic");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowCrc
		/// </summary>
		virtual public System.String ConsignmentRowCrcOrDefaultValue(System.String defaultValue)
		{
			// Checks the raw stored value, not the ConsignmentRowCrc property, because that
			// property turns null into "" and would hide the null. For example, null with default
			// "x" returns "x", while a stored "" returns "".
			if (base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowCrc) == null)
				return defaultValue;
			return ConsignmentRowCrc;
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowCrc
		/// </summary>
		virtual public System.Boolean ConsignmentRowCrcIsNull
		{
			get
			{
				// True only for a stored null; a stored empty string gives false.
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowCrc) == null;
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowCrc
		/// </summary>
		virtual public System.String ConsignmentRowCrc
		{
			get
			{
				// The raw value is read twice: once for the null test and once for the return.
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowCrc) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowCrc);
			}

			set
			{
				// Cut to the column size as described for Description, so a CRC text longer than
				// the column is stored shortened.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.ConsignmentRowCrc);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowCrc, value))
					this.OnPropertyChanged("ConsignmentRowCrc");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.Reference
		/// </summary>
		virtual public System.String ReferenceOrDefaultValue(System.String defaultValue)
		{
			// Returns the default only for null; a stored empty reference is returned as "", not
			// as the default.
			if (base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.Reference) == null)
				return defaultValue;
			return Reference;
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.Reference
		/// </summary>
		virtual public System.Boolean ReferenceIsNull
		{
			get
			{
				// The only way, besides the raw base read, to tell a null Reference from an empty
				// one, since the Reference getter returns "" for both.
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.Reference) == null;
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.Reference
		/// </summary>
		virtual public System.String Reference
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.Reference) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.Reference);
			}

			set
			{
				// Cut to the metadata length before storing, so the check on the next step
				// compares the shortened text.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.Reference);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.Reference, value))
					this.OnPropertyChanged("Reference");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.Uom
		/// </summary>
		virtual public System.String UomOrDefaultValue(System.String defaultValue)
		{
			// Default applies only when the unit column is null.
			if (base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.Uom) == null)
				return defaultValue;
			return Uom;
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.Uom
		/// </summary>
		virtual public System.Boolean UomIsNull
		{
			get
			{
				// Reads the raw value directly, bypassing the empty-string substitute in Uom.
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.Uom) == null;
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.Uom
		/// </summary>
		virtual public System.String Uom
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.Uom) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.Uom);
			}

			set
			{
				// Same truncation rule: with a maximum length of 3, "PALLET" is stored as "PAL".
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.Uom);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.Uom, value))
					this.OnPropertyChanged("Uom");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.StockCode
		/// </summary>
		virtual public System.String StockCodeOrDefaultValue(System.String defaultValue)
		{
			// Null-only default; whitespace or "" is returned as stored.
			if (base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.StockCode) == null)
				return defaultValue;
			return StockCode;
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.StockCode
		/// </summary>
		virtual public System.Boolean StockCodeIsNull
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.StockCode) == null;
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.StockCode
		/// </summary>
		virtual public System.String StockCode
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.StockCode) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.StockCode);
			}

			set
			{
				// Same truncation step as the other text columns; a missing metadata entry leaves
				// the value uncut.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.StockCode);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.StockCode, value))
					this.OnPropertyChanged("StockCode");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.PalletQty
		/// </summary>
		virtual public System.Int32? PalletQty
		{
			get
			{
				// Nullable, so unlike Quantity it can be read safely when empty and returns null.
				return base.GetSystemInt32(ConsignmentRowSummaryMetadata.ColumnNames.PalletQty);
			}

			set
			{
				if (base.SetSystemInt32(ConsignmentRowSummaryMetadata.ColumnNames.PalletQty, value))
					this.OnPropertyChanged("PalletQty");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowSummaryExtra1
		/// </summary>
		virtual public System.String ConsignmentRowSummaryExtra1OrDefaultValue(System.String defaultValue)
		{
			// Returns the caller's default for a null column, and the stored text otherwise.
			if (base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryExtra1) == null)
				return defaultValue;
			return ConsignmentRowSummaryExtra1;
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowSummaryExtra1
		/// </summary>
		virtual public System.Boolean ConsignmentRowSummaryExtra1IsNull
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryExtra1) == null;
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowSummaryExtra1
		/// </summary>
		virtual public System.String ConsignmentRowSummaryExtra1
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryExtra1) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryExtra1);
			}

			set
			{
				// Metadata lookup and cut as with the other text columns, keyed by this property's
				// name.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.ConsignmentRowSummaryExtra1);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryExtra1, value))
					this.OnPropertyChanged("ConsignmentRowSummaryExtra1");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowSummaryExtra2
		/// </summary>
		virtual public System.String ConsignmentRowSummaryExtra2OrDefaultValue(System.String defaultValue)
		{
			// Same null-only default rule as the first extra column.
			if (base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryExtra2) == null)
				return defaultValue;
			return ConsignmentRowSummaryExtra2;
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowSummaryExtra2
		/// </summary>
		virtual public System.Boolean ConsignmentRowSummaryExtra2IsNull
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryExtra2) == null;
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowSummaryExtra2
		/// </summary>
		virtual public System.String ConsignmentRowSummaryExtra2
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryExtra2) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryExtra2);
			}

			set
			{
				// Truncation follows the column's own maximum length, which may differ from the
				// other extra column's.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.ConsignmentRowSummaryExtra2);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryExtra2, value))
					this.OnPropertyChanged("ConsignmentRowSummaryExtra2");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowSummaryStatus
		/// </summary>
		virtual public System.Int32? ConsignmentRowSummaryStatus
		{
			get
			{
				// Nullable status number, stored with no range check on the value.
				return base.GetSystemInt32(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryStatus);
			}

			set
			{
				if (base.SetSystemInt32(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryStatus, value))
					this.OnPropertyChanged("ConsignmentRowSummaryStatus");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDangerousGoodsNotes
		/// </summary>
		virtual public System.String ConsignmentRowDangerousGoodsNotesOrDefaultValue(System.String defaultValue)
		{
			// Default only when the notes column is null.
			if (base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDangerousGoodsNotes) == null)
				return defaultValue;
			return ConsignmentRowDangerousGoodsNotes;
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDangerousGoodsNotes
		/// </summary>
		virtual public System.Boolean ConsignmentRowDangerousGoodsNotesIsNull
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDangerousGoodsNotes) == null;
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDangerousGoodsNotes
		/// </summary>
		virtual public System.String ConsignmentRowDangerousGoodsNotes
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDangerousGoodsNotes) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDangerousGoodsNotes);
			}

			set
			{
				// Long notes are shortened to the column size without any warning to the caller.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.ConsignmentRowDangerousGoodsNotes);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDangerousGoodsNotes, value))
					this.OnPropertyChanged("ConsignmentRowDangerousGoodsNotes");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowForceFreightItem
		/// </summary>
		virtual public System.String ConsignmentRowForceFreightItemOrDefaultValue(System.String defaultValue)
		{
			// The value is returned through the property, which is safe because the null case has
			// already been handled.
			if (base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItem) == null)
				return defaultValue;
			return ConsignmentRowForceFreightItem;
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowForceFreightItem
		/// </summary>
		virtual public System.Boolean ConsignmentRowForceFreightItemIsNull
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItem) == null;
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowForceFreightItem
		/// </summary>
		virtual public System.String ConsignmentRowForceFreightItem
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItem) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItem);
			}

			set
			{
				// Same cut-then-set order as the other text setters.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.ConsignmentRowForceFreightItem);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItem, value))
					this.OnPropertyChanged("ConsignmentRowForceFreightItem");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowIdDangerousGoods
		/// </summary>
		virtual public System.Int64? ConsignmentRowIdDangerousGoods
		{
			get
			{
				// Nullable identifier; null means no value is linked. Setting it does not clear
				// any cached object, unlike IdConsignment.
				return base.GetSystemInt64(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowIdDangerousGoods);
			}

			set
			{
				if (base.SetSystemInt64(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowIdDangerousGoods, value))
					this.OnPropertyChanged("ConsignmentRowIdDangerousGoods");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowIdItemTypeForReports
		/// </summary>
		virtual public System.Int64? ConsignmentRowIdItemTypeForReports
		{
			get
			{
				// Another nullable identifier with no related cache to clear.
				return base.GetSystemInt64(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowIdItemTypeForReports);
			}

			set
			{
				if (base.SetSystemInt64(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowIdItemTypeForReports, value))
					this.OnPropertyChanged("ConsignmentRowIdItemTypeForReports");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowOrderSummary
		/// </summary>
		virtual public System.String ConsignmentRowOrderSummaryOrDefaultValue(System.String defaultValue)
		{
			// Null-only default, the same as the other text columns.
			if (base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOrderSummary) == null)
				return defaultValue;
			return ConsignmentRowOrderSummary;
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowOrderSummary
		/// </summary>
		virtual public System.Boolean ConsignmentRowOrderSummaryIsNull
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOrderSummary) == null;
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowOrderSummary
		/// </summary>
		virtual public System.String ConsignmentRowOrderSummary
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOrderSummary) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOrderSummary);
			}

			set
			{
				// Text is cut to the column's maximum length before storing.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.ConsignmentRowOrderSummary);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOrderSummary, value))
					this.OnPropertyChanged("ConsignmentRowOrderSummary");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowForceFreightItemAgents
		/// </summary>
		virtual public System.String ConsignmentRowForceFreightItemAgentsOrDefaultValue(System.String defaultValue)
		{
			// Default applies only to a null column value.
			if (base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItemAgents) == null)
				return defaultValue;
			return ConsignmentRowForceFreightItemAgents;
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowForceFreightItemAgents
		/// </summary>
		virtual public System.Boolean ConsignmentRowForceFreightItemAgentsIsNull
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItemAgents) == null;
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowForceFreightItemAgents
		/// </summary>
		virtual public System.String ConsignmentRowForceFreightItemAgents
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItemAgents) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItemAgents);
			}

			set
			{
				// Same truncation as the other text setters; the name passed to the lookup must be
				// the property name.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.ConsignmentRowForceFreightItemAgents);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItemAgents, value))
					this.OnPropertyChanged("ConsignmentRowForceFreightItemAgents");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowChargeWeight
		/// </summary>
		virtual public System.Int32? ConsignmentRowChargeWeight
		{
			get
			{
				// Nullable Int32, unlike the non-nullable Weight; it can be cleared to null
				// through str or set directly.
				return base.GetSystemInt32(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeWeight);
			}

			set
			{
				if (base.SetSystemInt32(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeWeight, value))
					this.OnPropertyChanged("ConsignmentRowChargeWeight");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowChargeLength
		/// </summary>
		virtual public System.Decimal? ConsignmentRowChargeLength
		{
			get
			{
				// Nullable decimal read straight from the row; null when never set.
				return base.GetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeLength);
			}

			set
			{
				if (base.SetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeLength, value))
					this.OnPropertyChanged("ConsignmentRowChargeLength");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowChargeWidth
		/// </summary>
		virtual public System.Decimal? ConsignmentRowChargeWidth
		{
			get
			{
				return base.GetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeWidth);
			}

			set
			{
				if (base.SetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeWidth, value))
					this.OnPropertyChanged("ConsignmentRowChargeWidth");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowChargeHeight
		/// </summary>
		virtual public System.Decimal? ConsignmentRowChargeHeight
		{
			get
			{
				return base.GetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeHeight);
			}

			set
			{
				if (base.SetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeHeight, value))
					this.OnPropertyChanged("ConsignmentRowChargeHeight");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowChargeCubicQty
		/// </summary>
		virtual public System.Decimal? ConsignmentRowChargeCubicQty
		{
			get
			{
				return base.GetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeCubicQty);
			}

			set
			{
				// Notification only on an actual change, as the base setter reports it.
				if (base.SetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeCubicQty, value))
					this.OnPropertyChanged("ConsignmentRowChargeCubicQty");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowChargeCubic
		/// </summary>
		virtual public System.Decimal? ConsignmentRowChargeCubic
		{
			get
			{
				return base.GetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeCubic);
			}

			set
			{
				if (base.SetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeCubic, value))
					this.OnPropertyChanged("ConsignmentRowChargeCubic");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowForceFreightItemAgentsPickup
		/// </summary>
		virtual public System.String ConsignmentRowForceFreightItemAgentsPickupOrDefaultValue(System.String defaultValue)
		{
			// Returns the default for null only.
			if (base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItemAgentsPickup) == null)
				return defaultValue;
			return ConsignmentRowForceFreightItemAgentsPickup;
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowForceFreightItemAgentsPickup
		/// </summary>
		virtual public System.Boolean ConsignmentRowForceFreightItemAgentsPickupIsNull
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItemAgentsPickup) == null;
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowForceFreightItemAgentsPickup
		/// </summary>
		virtual public System.String ConsignmentRowForceFreightItemAgentsPickup
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItemAgentsPickup) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItemAgentsPickup);
			}

			set
			{
				// Cut to the metadata length before the change check.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.ConsignmentRowForceFreightItemAgentsPickup);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItemAgentsPickup, value))
					this.OnPropertyChanged("ConsignmentRowForceFreightItemAgentsPickup");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.QuantityDecimal
		/// </summary>
		virtual public System.Decimal? QuantityDecimal
		{
			get
			{
				// Nullable decimal alongside the non-nullable Int32 Quantity; the two are separate
				// columns and neither is set from the other here.
				return base.GetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.QuantityDecimal);
			}

			set
			{
				if (base.SetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.QuantityDecimal, value))
					this.OnPropertyChanged("QuantityDecimal");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowChargeQty
		/// </summary>
		virtual public System.Decimal? ConsignmentRowChargeQty
		{
			get
			{
				return base.GetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeQty);
			}

			set
			{
				// Stored as given; no rounding or scale check is applied before the base setter.
				if (base.SetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeQty, value))
					this.OnPropertyChanged("ConsignmentRowChargeQty");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.WeightDecimal
		/// </summary>
		virtual public System.Decimal? WeightDecimal
		{
			get
			{
				// Separate nullable decimal column next to the Int32 Weight; writing one leaves
				// the other unchanged.
				return base.GetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.WeightDecimal);
			}

			set
			{
				if (base.SetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.WeightDecimal, value))
					this.OnPropertyChanged("WeightDecimal");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ItemContentsDescription
		/// </summary>
		virtual public System.String ItemContentsDescriptionOrDefaultValue(System.String defaultValue)
		{
			// Null-only default, as with the other text columns.
			if (base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ItemContentsDescription) == null)
				return defaultValue;
			return ItemContentsDescription;
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ItemContentsDescription
		/// </summary>
		virtual public System.Boolean ItemContentsDescriptionIsNull
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ItemContentsDescription) == null;
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ItemContentsDescription
		/// </summary>
		virtual public System.String ItemContentsDescription
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ItemContentsDescription) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ItemContentsDescription);
			}

			set
			{
				// The usual metadata lookup and cut before storing.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.ItemContentsDescription);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ItemContentsDescription, value))
					this.OnPropertyChanged("ItemContentsDescription");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDgContainerType
		/// </summary>
		virtual public System.String ConsignmentRowDgContainerTypeOrDefaultValue(System.String defaultValue)
		{
			// Default returned only when the column is null.
			if (base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgContainerType) == null)
				return defaultValue;
			return ConsignmentRowDgContainerType;
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDgContainerType
		/// </summary>
		virtual public System.Boolean ConsignmentRowDgContainerTypeIsNull
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgContainerType) == null;
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDgContainerType
		/// </summary>
		virtual public System.String ConsignmentRowDgContainerType
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgContainerType) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgContainerType);
			}

			set
			{
				// Same truncation rule for this text column.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.ConsignmentRowDgContainerType);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgContainerType, value))
					this.OnPropertyChanged("ConsignmentRowDgContainerType");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDgNumberOfContainers
		/// </summary>
		virtual public System.String ConsignmentRowDgNumberOfContainersOrDefaultValue(System.String defaultValue)
		{
			// Stored as text even though the name suggests a count, so the default parameter and
			// return value are strings.
			if (base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgNumberOfContainers) == null)
				return defaultValue;
			return ConsignmentRowDgNumberOfContainers;
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDgNumberOfContainers
		/// </summary>
		virtual public System.Boolean ConsignmentRowDgNumberOfContainersIsNull
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgNumberOfContainers) == null;
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDgNumberOfContainers
		/// </summary>
		virtual public System.String ConsignmentRowDgNumberOfContainers
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgNumberOfContainers) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgNumberOfContainers);
			}

			set
			{
				// Text is cut to the column length; no numeric check is made.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.ConsignmentRowDgNumberOfContainers);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgNumberOfContainers, value))
					this.OnPropertyChanged("ConsignmentRowDgNumberOfContainers");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDgAggregateWeight
		/// </summary>
		virtual public System.String ConsignmentRowDgAggregateWeightOrDefaultValue(System.String defaultValue)
		{
			// Another text-typed column; the default is returned only for null.
			if (base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgAggregateWeight) == null)
				return defaultValue;
			return ConsignmentRowDgAggregateWeight;
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDgAggregateWeight
		/// </summary>
		virtual public System.Boolean ConsignmentRowDgAggregateWeightIsNull
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgAggregateWeight) == null;
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDgAggregateWeight
		/// </summary>
		virtual public System.String ConsignmentRowDgAggregateWeight
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgAggregateWeight) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgAggregateWeight);
			}

			set
			{
				// Cut and stored as text like the others.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.ConsignmentRowDgAggregateWeight);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgAggregateWeight, value))
					this.OnPropertyChanged("ConsignmentRowDgAggregateWeight");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowContainsLarge
		/// </summary>
		virtual public System.Boolean? ConsignmentRowContainsLarge
		{
			get
			{
				// Nullable Boolean: null, true and false are three distinct stored states.
				return base.GetSystemBoolean(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowContainsLarge);
			}

			set
			{
				// Notification raised only when the flag actually changes.
				if (base.SetSystemBoolean(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowContainsLarge, value))
					this.OnPropertyChanged("ConsignmentRowContainsLarge");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowOriginalWeight
		/// </summary>
		virtual public System.Decimal? ConsignmentRowOriginalWeight
		{
			get
			{
				// Nullable decimal; null when not set.
				return base.GetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalWeight);
			}

			set
			{
				if (base.SetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalWeight, value))
					this.OnPropertyChanged("ConsignmentRowOriginalWeight");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowOriginalLength
		/// </summary>
		virtual public System.Decimal? ConsignmentRowOriginalLength
		{
			get
			{
				return base.GetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalLength);
			}

			set
			{
				if (base.SetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalLength, value))
					this.OnPropertyChanged("ConsignmentRowOriginalLength");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowOriginalWidth
		/// </summary>
		virtual public System.Decimal? ConsignmentRowOriginalWidth
		{
			get
			{
				return base.GetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalWidth);
			}

			set
			{
				if (base.SetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalWidth, value))
					this.OnPropertyChanged("ConsignmentRowOriginalWidth");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowOriginalHeight
		/// </summary>
		virtual public System.Decimal? ConsignmentRowOriginalHeight
		{
			get
			{
				return base.GetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalHeight);
			}

			set
			{
				if (base.SetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalHeight, value))
					this.OnPropertyChanged("ConsignmentRowOriginalHeight");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowCustomerCubicMulti
		/// </summary>
		virtual public System.Decimal? ConsignmentRowCustomerCubicMulti
		{
			get
			{
				// Nullable decimal read straight from the row.
				return base.GetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowCustomerCubicMulti);
			}

			set
			{
				if (base.SetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowCustomerCubicMulti, value))
					this.OnPropertyChanged("ConsignmentRowCustomerCubicMulti");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowIdDangerousGoods2
		/// </summary>
		virtual public System.Int64? ConsignmentRowIdDangerousGoods2
		{
			get
			{
				// Second nullable identifier column; like the first, it has no cached related
				// object to reset.
				return base.GetSystemInt64(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowIdDangerousGoods2);
			}

			set
			{
				if (base.SetSystemInt64(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowIdDangerousGoods2, value))
					this.OnPropertyChanged("ConsignmentRowIdDangerousGoods2");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDgContainerType2
		/// </summary>
		virtual public System.String ConsignmentRowDgContainerType2OrDefaultValue(System.String defaultValue)
		{
			// Null-only default for the second container type.
			if (base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgContainerType2) == null)
				return defaultValue;
			return ConsignmentRowDgContainerType2;
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDgContainerType2
		/// </summary>
		virtual public System.Boolean ConsignmentRowDgContainerType2IsNull
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgContainerType2) == null;
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDgContainerType2
		/// </summary>
		virtual public System.String ConsignmentRowDgContainerType2
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgContainerType2) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgContainerType2);
			}

			set
			{
				// Same truncation step, applied with this column's own metadata length.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.ConsignmentRowDgContainerType2);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgContainerType2, value))
					this.OnPropertyChanged("ConsignmentRowDgContainerType2");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDgNumberOfContainers2
		/// </summary>
		virtual public System.String ConsignmentRowDgNumberOfContainers2OrDefaultValue(System.String defaultValue)
		{
			// Text-typed default, the same as the first number-of-containers column.
			if (base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgNumberOfContainers2) == null)
				return defaultValue;
			return ConsignmentRowDgNumberOfContainers2;
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDgNumberOfContainers2
		/// </summary>
		virtual public System.Boolean ConsignmentRowDgNumberOfContainers2IsNull
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgNumberOfContainers2) == null;
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDgNumberOfContainers2
		/// </summary>
		virtual public System.String ConsignmentRowDgNumberOfContainers2
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgNumberOfContainers2) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgNumberOfContainers2);
			}

			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.ConsignmentRowDgNumberOfContainers2);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgNumberOfContainers2, value))
					this.OnPropertyChanged("ConsignmentRowDgNumberOfContainers2");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDgAggregateWeight2
		/// </summary>
		virtual public System.String ConsignmentRowDgAggregateWeight2OrDefaultValue(System.String defaultValue)
		{
			// Default returned only when this column is null.
			if (base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgAggregateWeight2) == null)
				return defaultValue;
			return ConsignmentRowDgAggregateWeight2;
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDgAggregateWeight2
		/// </summary>
		virtual public System.Boolean ConsignmentRowDgAggregateWeight2IsNull
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgAggregateWeight2) == null;
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDgAggregateWeight2
		/// </summary>
		virtual public System.String ConsignmentRowDgAggregateWeight2
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgAggregateWeight2) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgAggregateWeight2);
			}

			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.ConsignmentRowDgAggregateWeight2);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgAggregateWeight2, value))
					this.OnPropertyChanged("ConsignmentRowDgAggregateWeight2");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDangerousGoodsNotes2
		/// </summary>
		virtual public System.String ConsignmentRowDangerousGoodsNotes2OrDefaultValue(System.String defaultValue)
		{
			// Null-only default for the second notes column.
			if (base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDangerousGoodsNotes2) == null)
				return defaultValue;
			return ConsignmentRowDangerousGoodsNotes2;
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDangerousGoodsNotes2
		/// </summary>
		virtual public System.Boolean ConsignmentRowDangerousGoodsNotes2IsNull
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDangerousGoodsNotes2) == null;
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowDangerousGoodsNotes2
		/// </summary>
		virtual public System.String ConsignmentRowDangerousGoodsNotes2
		{
			get
			{
				return base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDangerousGoodsNotes2) == null
					? String.Empty
					: base.GetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDangerousGoodsNotes2);
			}

			set
			{
				// Notes longer than the column are cut without error.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ConsignmentRowSummaryMetadata.PropertyNames.ConsignmentRowDangerousGoodsNotes2);
				if (col != null)
				{
					int maxLengthDB = col.CharacterMaxLength;
					if (value != null && maxLengthDB > 0 && value.Length > maxLengthDB)
						value = value.Substring(0, maxLengthDB);
				}

				if (base.SetSystemString(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDangerousGoodsNotes2, value))
					this.OnPropertyChanged("ConsignmentRowDangerousGoodsNotes2");
			}
		}

		/// <summary>
		/// Maps to ConsignmentRowSummary.ConsignmentRowCustomerWeightValueCharged
		/// </summary>
		virtual public System.Decimal? ConsignmentRowCustomerWeightValueCharged
		{
			get
			{
				// Nullable decimal; the last mapped column of the row.
				return base.GetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowCustomerWeightValueCharged);
			}

			set
			{
				if (base.SetSystemDecimal(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowCustomerWeightValueCharged, value))
					this.OnPropertyChanged("ConsignmentRowCustomerWeightValueCharged");
			}
		}

		/// <summary>
		/// Hidden from designers and property grids through BrowsableAttribute. It gives a text
		/// view of every mapped column on demand.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// Created once per entity and then reused; it is also rebuilt after
				// deserialization, because the backing field is not serialized.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}

		/// <summary>
		/// Text facade over one entity: each getter formats the typed property, and each setter
		/// parses text into it. Because it writes through the entity's own properties, truncation,
		/// notifications and the IdConsignment cache reset all still apply.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// Keeps a reference to the entity, not a copy, so reads always reflect the entity's
			/// current values.
			/// </summary>
			public esStrings(esConsignmentRowSummary entity)
			{
				this.entity = entity;
			}
			public System.String IdConsignmentRowSummary
			{
				get
				{
					// The Int64 result is widened to Int64?, so data is never null here; an unset
					// key throws inside the entity getter before this line is reached.
					System.Int64? data = entity.IdConsignmentRowSummary;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Null or "" is ignored rather than cleared, because the key cannot be null;
					// "abc" throws FormatException from Convert.ToInt64.
					if (value != null && value.Length > 0)
						entity.IdConsignmentRowSummary = System.Convert.ToInt64(value);
				}
			}

			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// An empty string or null clears the foreign key, and the entity setter then
					// drops the cached parent.
					if (value == null || value.Length == 0)
						entity.IdConsignment = null;
					else
						entity.IdConsignment = System.Convert.ToInt64(value);
				}
			}

			public System.String Quantity
			{
				get
				{
					// Never null, for the same reason as the key, so an unset Quantity fails in
					// the entity getter rather than returning "".
					System.Int32? data = entity.Quantity;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Null or "" leaves Quantity unchanged; only digits within Int32 range, such
					// as "12", are stored.
					if (value != null && value.Length > 0)
						entity.Quantity = System.Convert.ToInt32(value);
				}
			}

			public System.String Description
			{
				get
				{
					System.String data = entity.Description;
					// The entity getter already returns "" for null, so this null test never
					// chooses the empty branch for text columns.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// "" is stored as null, so a value written as "" reads back as "" through the
					// getter, while DescriptionIsNull-style checks would see null.
					if (value == null || value.Length == 0)
						entity.Description = null;
					else
						entity.Description = System.Convert.ToString(value);
				}
			}

			public System.String Weight
			{
				get
				{
					System.Int32? data = entity.Weight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Ignores null and "", and otherwise parses with Convert.ToInt32; "2.0" throws
					// FormatException.
					if (value != null && value.Length > 0)
						entity.Weight = System.Convert.ToInt32(value);
				}
			}

			public System.String Length
			{
				get
				{
					System.Decimal? data = entity.Length;
					// Formatted with the current culture, so 12.5 reads as "12.5" or "12,5"
					// depending on the thread's culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Parsed with the current culture, the mirror of the getter; a round trip
					// through the same culture returns the same value.
					if (value == null || value.Length == 0)
						entity.Length = null;
					else
						entity.Length = System.Convert.ToDecimal(value);
				}
			}

			public System.String Width
			{
				get
				{
					System.Decimal? data = entity.Width;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.Width = null;
					else
						entity.Width = System.Convert.ToDecimal(value);
				}
			}

			public System.String Height
			{
				get
				{
					System.Decimal? data = entity.Height;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.Height = null;
					else
						entity.Height = System.Convert.ToDecimal(value);
				}
			}

			public System.String CubicQty
			{
				get
				{
					System.Decimal? data = entity.CubicQty;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.CubicQty = null;
					else
						entity.CubicQty = System.Convert.ToDecimal(value);
				}
			}

			public System.String Cubic
			{
				get
				{
					System.Decimal? data = entity.Cubic;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.Cubic = null;
					else
						entity.Cubic = System.Convert.ToDecimal(value);
				}
			}

			public System.String ConsignmentRowCrc
			{
				get
				{
					System.String data = entity.ConsignmentRowCrc;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowCrc = null;
					else
						entity.ConsignmentRowCrc = System.Convert.ToString(value);
				}
			}

			public System.String Reference
			{
				get
				{
					System.String data = entity.Reference;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.Reference = null;
					else
						entity.Reference = System.Convert.ToString(value);
				}
			}

			public System.String Uom
			{
				get
				{
					System.String data = entity.Uom;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.Uom = null;
					else
						entity.Uom = System.Convert.ToString(value);
				}
			}

			public System.String StockCode
			{
				get
				{
					System.String data = entity.StockCode;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.StockCode = null;
					else
						entity.StockCode = System.Convert.ToString(value);
				}
			}

			public System.String PalletQty
			{
				get
				{
					System.Int32? data = entity.PalletQty;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Unlike Quantity, "" clears PalletQty to null because the property is
					// nullable.
					if (value == null || value.Length == 0)
						entity.PalletQty = null;
					else
						entity.PalletQty = System.Convert.ToInt32(value);
				}
			}

			public System.String ConsignmentRowSummaryExtra1
			{
				get
				{
					System.String data = entity.ConsignmentRowSummaryExtra1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowSummaryExtra1 = null;
					else
						entity.ConsignmentRowSummaryExtra1 = System.Convert.ToString(value);
				}
			}

			public System.String ConsignmentRowSummaryExtra2
			{
				get
				{
					System.String data = entity.ConsignmentRowSummaryExtra2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowSummaryExtra2 = null;
					else
						entity.ConsignmentRowSummaryExtra2 = System.Convert.ToString(value);
				}
			}

			public System.String ConsignmentRowSummaryStatus
			{
				get
				{
					System.Int32? data = entity.ConsignmentRowSummaryStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// "" clears the status, and text such as "2" sets status 2.
					if (value == null || value.Length == 0)
						entity.ConsignmentRowSummaryStatus = null;
					else
						entity.ConsignmentRowSummaryStatus = System.Convert.ToInt32(value);
				}
			}

			public System.String ConsignmentRowDangerousGoodsNotes
			{
				get
				{
					System.String data = entity.ConsignmentRowDangerousGoodsNotes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowDangerousGoodsNotes = null;
					else
						entity.ConsignmentRowDangerousGoodsNotes = System.Convert.ToString(value);
				}
			}

			public System.String ConsignmentRowForceFreightItem
			{
				get
				{
					System.String data = entity.ConsignmentRowForceFreightItem;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowForceFreightItem = null;
					else
						entity.ConsignmentRowForceFreightItem = System.Convert.ToString(value);
				}
			}

			public System.String ConsignmentRowIdDangerousGoods
			{
				get
				{
					System.Int64? data = entity.ConsignmentRowIdDangerousGoods;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Int64 parse: "9223372036854775808" is one past Int64.MaxValue and throws
					// OverflowException.
					if (value == null || value.Length == 0)
						entity.ConsignmentRowIdDangerousGoods = null;
					else
						entity.ConsignmentRowIdDangerousGoods = System.Convert.ToInt64(value);
				}
			}

			public System.String ConsignmentRowIdItemTypeForReports
			{
				get
				{
					System.Int64? data = entity.ConsignmentRowIdItemTypeForReports;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowIdItemTypeForReports = null;
					else
						entity.ConsignmentRowIdItemTypeForReports = System.Convert.ToInt64(value);
				}
			}

			public System.String ConsignmentRowOrderSummary
			{
				get
				{
					System.String data = entity.ConsignmentRowOrderSummary;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowOrderSummary = null;
					else
						entity.ConsignmentRowOrderSummary = System.Convert.ToString(value);
				}
			}

			public System.String ConsignmentRowForceFreightItemAgents
			{
				get
				{
					System.String data = entity.ConsignmentRowForceFreightItemAgents;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowForceFreightItemAgents = null;
					else
						entity.ConsignmentRowForceFreightItemAgents = System.Convert.ToString(value);
				}
			}

			public System.String ConsignmentRowChargeWeight
			{
				get
				{
					System.Int32? data = entity.ConsignmentRowChargeWeight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowChargeWeight = null;
					else
						entity.ConsignmentRowChargeWeight = System.Convert.ToInt32(value);
				}
			}

			public System.String ConsignmentRowChargeLength
			{
				get
				{
					System.Decimal? data = entity.ConsignmentRowChargeLength;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowChargeLength = null;
					else
						entity.ConsignmentRowChargeLength = System.Convert.ToDecimal(value);
				}
			}

			public System.String ConsignmentRowChargeWidth
			{
				get
				{
					System.Decimal? data = entity.ConsignmentRowChargeWidth;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowChargeWidth = null;
					else
						entity.ConsignmentRowChargeWidth = System.Convert.ToDecimal(value);
				}
			}

			public System.String ConsignmentRowChargeHeight
			{
				get
				{
					System.Decimal? data = entity.ConsignmentRowChargeHeight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowChargeHeight = null;
					else
						entity.ConsignmentRowChargeHeight = System.Convert.ToDecimal(value);
				}
			}

			public System.String ConsignmentRowChargeCubicQty
			{
				get
				{
					System.Decimal? data = entity.ConsignmentRowChargeCubicQty;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowChargeCubicQty = null;
					else
						entity.ConsignmentRowChargeCubicQty = System.Convert.ToDecimal(value);
				}
			}

			public System.String ConsignmentRowChargeCubic
			{
				get
				{
					System.Decimal? data = entity.ConsignmentRowChargeCubic;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowChargeCubic = null;
					else
						entity.ConsignmentRowChargeCubic = System.Convert.ToDecimal(value);
				}
			}

			public System.String ConsignmentRowForceFreightItemAgentsPickup
			{
				get
				{
					System.String data = entity.ConsignmentRowForceFreightItemAgentsPickup;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowForceFreightItemAgentsPickup = null;
					else
						entity.ConsignmentRowForceFreightItemAgentsPickup = System.Convert.ToString(value);
				}
			}

			public System.String QuantityDecimal
			{
				get
				{
					System.Decimal? data = entity.QuantityDecimal;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.QuantityDecimal = null;
					else
						entity.QuantityDecimal = System.Convert.ToDecimal(value);
				}
			}

			public System.String ConsignmentRowChargeQty
			{
				get
				{
					System.Decimal? data = entity.ConsignmentRowChargeQty;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowChargeQty = null;
					else
						entity.ConsignmentRowChargeQty = System.Convert.ToDecimal(value);
				}
			}

			public System.String WeightDecimal
			{
				get
				{
					System.Decimal? data = entity.WeightDecimal;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.WeightDecimal = null;
					else
						entity.WeightDecimal = System.Convert.ToDecimal(value);
				}
			}

			public System.String ItemContentsDescription
			{
				get
				{
					System.String data = entity.ItemContentsDescription;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ItemContentsDescription = null;
					else
						entity.ItemContentsDescription = System.Convert.ToString(value);
				}
			}

			public System.String ConsignmentRowDgContainerType
			{
				get
				{
					System.String data = entity.ConsignmentRowDgContainerType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowDgContainerType = null;
					else
						entity.ConsignmentRowDgContainerType = System.Convert.ToString(value);
				}
			}

			public System.String ConsignmentRowDgNumberOfContainers
			{
				get
				{
					System.String data = entity.ConsignmentRowDgNumberOfContainers;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowDgNumberOfContainers = null;
					else
						entity.ConsignmentRowDgNumberOfContainers = System.Convert.ToString(value);
				}
			}

			public System.String ConsignmentRowDgAggregateWeight
			{
				get
				{
					System.String data = entity.ConsignmentRowDgAggregateWeight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowDgAggregateWeight = null;
					else
						entity.ConsignmentRowDgAggregateWeight = System.Convert.ToString(value);
				}
			}

			public System.String ConsignmentRowContainsLarge
			{
				get
				{
					System.Boolean? data = entity.ConsignmentRowContainsLarge;
					// Formatted by Convert.ToString as "True" or "False", which Convert.ToBoolean
					// in the setter reads back.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Accepts "true" or "FALSE" but not "1" or "0", which throw FormatException;
					// "" clears the flag to null.
					if (value == null || value.Length == 0)
						entity.ConsignmentRowContainsLarge = null;
					else
						entity.ConsignmentRowContainsLarge = System.Convert.ToBoolean(value);
				}
			}

			public System.String ConsignmentRowOriginalWeight
			{
				get
				{
					System.Decimal? data = entity.ConsignmentRowOriginalWeight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowOriginalWeight = null;
					else
						entity.ConsignmentRowOriginalWeight = System.Convert.ToDecimal(value);
				}
			}

			public System.String ConsignmentRowOriginalLength
			{
				get
				{
					System.Decimal? data = entity.ConsignmentRowOriginalLength;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowOriginalLength = null;
					else
						entity.ConsignmentRowOriginalLength = System.Convert.ToDecimal(value);
				}
			}

			public System.String ConsignmentRowOriginalWidth
			{
				get
				{
					System.Decimal? data = entity.ConsignmentRowOriginalWidth;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowOriginalWidth = null;
					else
						entity.ConsignmentRowOriginalWidth = System.Convert.ToDecimal(value);
				}
			}

			public System.String ConsignmentRowOriginalHeight
			{
				get
				{
					System.Decimal? data = entity.ConsignmentRowOriginalHeight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowOriginalHeight = null;
					else
						entity.ConsignmentRowOriginalHeight = System.Convert.ToDecimal(value);
				}
			}

			public System.String ConsignmentRowCustomerCubicMulti
			{
				get
				{
					System.Decimal? data = entity.ConsignmentRowCustomerCubicMulti;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowCustomerCubicMulti = null;
					else
						entity.ConsignmentRowCustomerCubicMulti = System.Convert.ToDecimal(value);
				}
			}

			public System.String ConsignmentRowIdDangerousGoods2
			{
				get
				{
					System.Int64? data = entity.ConsignmentRowIdDangerousGoods2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowIdDangerousGoods2 = null;
					else
						entity.ConsignmentRowIdDangerousGoods2 = System.Convert.ToInt64(value);
				}
			}

			public System.String ConsignmentRowDgContainerType2
			{
				get
				{
					System.String data = entity.ConsignmentRowDgContainerType2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowDgContainerType2 = null;
					else
						entity.ConsignmentRowDgContainerType2 = System.Convert.ToString(value);
				}
			}

			public System.String ConsignmentRowDgNumberOfContainers2
			{
				get
				{
					System.String data = entity.ConsignmentRowDgNumberOfContainers2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowDgNumberOfContainers2 = null;
					else
						entity.ConsignmentRowDgNumberOfContainers2 = System.Convert.ToString(value);
				}
			}

			public System.String ConsignmentRowDgAggregateWeight2
			{
				get
				{
					System.String data = entity.ConsignmentRowDgAggregateWeight2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowDgAggregateWeight2 = null;
					else
						entity.ConsignmentRowDgAggregateWeight2 = System.Convert.ToString(value);
				}
			}

			public System.String ConsignmentRowDangerousGoodsNotes2
			{
				get
				{
					System.String data = entity.ConsignmentRowDangerousGoodsNotes2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowDangerousGoodsNotes2 = null;
					else
						entity.ConsignmentRowDangerousGoodsNotes2 = System.Convert.ToString(value);
				}
			}

			public System.String ConsignmentRowCustomerWeightValueCharged
			{
				get
				{
					System.Decimal? data = entity.ConsignmentRowCustomerWeightValueCharged;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentRowCustomerWeightValueCharged = null;
					else
						entity.ConsignmentRowCustomerWeightValueCharged = System.Convert.ToDecimal(value);
				}
			}

			/// <summary>
			/// The entity this view reads from and writes to, fixed at construction.
			/// </summary>
			private esConsignmentRowSummary entity;
		}

		/// <summary>
		/// Excluded from serialization, so after deserialization it starts as null and the str
		/// property creates a new view on first use.
		/// </summary>
		[System.NonSerialized]
		private esStrings esstrings = null;

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			// Every metadata lookup in this class, including truncation lengths and SetProperty's
			// name check, goes through the shared metadata returned here.
			get { return ConsignmentRowSummaryMetadata.Meta(); }
		}

		#region ConsignmentRowSummaryQuery

		/// <summary>
		/// Created on first access with a copy of the entity's connection name at that moment.
		/// Later calls to ForceDataBaseGroup do not rename a query that already exists.
		/// </summary>
		public ConsignmentRowSummaryQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ConsignmentRowSummaryQuery();
					// Copies the name only; the next line then attaches the connection object
					// itself when the query has none.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					// Gives the query the load callback, so rows it loads fill this entity.
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// Loads through the given query, replaces the entity's cached query with it, and logs the
		/// elapsed time. The result is the query's own success value, false when no row was found.
		/// </summary>
		public bool Load(ConsignmentRowSummaryQuery query)
		{
			// UTC timestamps taken around the load give the elapsed time for the performance log,
			// unaffected by local clock changes.
			DateTime timerStart = DateTime.UtcNow;
			// Stored before InitQuery and before Load, so this.Query on the following lines
			// returns this same query instead of building a new one.
			this.query = query;
			this.InitQuery(this.query);
			bool result = this.Query.Load();
			DateTime timerStop = DateTime.UtcNow;
			// Logged as a Load of one row with the SQL text the query last ran, whether or not a
			// row was found.
			ConsignmentRowSummary.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return result;
		}

		/// <summary>
		/// Prepares any query for this entity: the load callback is always replaced, but the
		/// connection is set only when the query has none of its own.
		/// </summary>
		protected void InitQuery(ConsignmentRowSummaryQuery query)
		{
			// Without this delegate, loaded rows would not be passed back into this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// Keeps a connection the query already holds, such as the read-write one set in
			// LoadByPrimaryKeyDynamic, instead of overwriting it with the entity's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.es.Connection;
			}
		}

		#endregion

		/// <summary>
		/// Backing field for Query; it is set by Load or created lazily, and it keeps the last
		/// query used.
		/// </summary>
		private ConsignmentRowSummaryQuery query;

		/// <summary>
		/// Returns a property's maximum text length from metadata, the same figure the string
		/// setters cut to.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(columnName);
			// Returns 0 for a property name that metadata does not know, the same value the
			// setters treat as no limit.
			return colMetadata != null ? colMetadata.CharacterMaxLength : 0;
		}
	}
}
