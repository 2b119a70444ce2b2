/*
 * Describes one database table to the EntitySpaces runtime: its 43 columns with ordinals, CLR and
 * esSystemType types, sizes, key and nullability, plus the provider's SQL type names, table name
 * and stored procedure names. Loading the type runs the static initializer behind _esDefault. That
 * initializer creates one shared instance, whose constructor fills the column collection, and
 * registers the esDefault delegate in mapDelegates. The registration calls the delegate once, so
 * the provider map is built and cached in m_providerMetadataMaps before anyone asks for it.
 * Afterwards Meta() hands out the shared instance, and GetProviderMetadata looks up a delegate by
 * map name and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	/// <summary>
	/// Marked Serializable so instances can pass through .NET serialization; the IMetadata members
	/// below expose the base class's m_dataID and m_columns and this class's merge-field list.
	/// </summary>
	[Serializable]
	public class WidgetQuoteWizardMetadata : esMetadata, IMetadata
	{

		#region ColumnNames

		/// <summary>
		/// Database column names, one constant per column; the constructor and esDefault key both
		/// the column metadata and the type maps by these strings, so a value changed here must
		/// still match the table.
		/// </summary>
		public class ColumnNames
		{ 
	        /// <summary>
	        /// The order of these constants matches the ordinals the constructor assigns, from 0
	        /// for this first column up to 42 for PickupCloseTime.
	        /// </summary>
	        public const string IdWidgetQuoteWizard = "IdWidgetQuoteWizard";
            public const string WidgetQuoteWizardCreatedDate = "WidgetQuoteWizardCreatedDate";
            public const string IdClient = "IdClient";
            public const string SenderIdSuburb = "SenderIdSuburb";
            public const string ReceiverIdSuburb = "ReceiverIdSuburb";
            public const string SenderName = "SenderName";
            public const string ReceiverName = "ReceiverName";
            public const string SenderAddress = "SenderAddress";
            public const string SenderAddress2 = "SenderAddress2";
            public const string ReceiverAddress = "ReceiverAddress";
            public const string ReceiverAddress2 = "ReceiverAddress2";
            public const string PickupSpecialInstructions = "PickupSpecialInstructions";
            public const string DeliverySpecialInstructions = "DeliverySpecialInstructions";
            public const string WidgetQuoteWizardStatus = "WidgetQuoteWizardStatus";
            public const string ConsignmentServiceType = "ConsignmentServiceType";
            public const string WidgetQuoteWizardIpAddress = "WidgetQuoteWizardIpAddress";
            public const string SenderContact = "SenderContact";
            public const string SenderContactPhone = "SenderContactPhone";
            public const string SenderContactEmail = "SenderContactEmail";
            public const string ReceiverContact = "ReceiverContact";
            public const string ReceiverContactPhone = "ReceiverContactPhone";
            public const string ReceiverContactEmail = "ReceiverContactEmail";
            public const string IdClientCard = "IdClientCard";
            public const string WidgetQuoteWizardLastErrorMsg = "WidgetQuoteWizardLastErrorMsg";
            public const string IdClientCardTxn = "IdClientCardTxn";
            public const string IdInvoice = "IdInvoice";
            public const string IdConsignment = "IdConsignment";
            public const string ForcedAgentIdClient = "ForcedAgentIdClient";
            public const string SenderForceIdAddressPoint = "SenderForceIdAddressPoint";
            public const string ReceiverForceIdAddressPoint = "ReceiverForceIdAddressPoint";
            public const string AcceptedTandCIp = "AcceptedTandCIp";
            public const string AcceptedTandCDateTime = "AcceptedTandCDateTime";
            public const string ContainsDangerousGoods = "ContainsDangerousGoods";
            public const string SignatureRequired = "SignatureRequired";
            public const string InsuranceCoverCost = "InsuranceCoverCost";
            public const string InsuranceCoverAmount = "InsuranceCoverAmount";
            public const string InsuranceCoverAcceptedTandCIp = "InsuranceCoverAcceptedTandCIp";
            public const string InsuranceCoverAcceptedTandCDateTime = "InsuranceCoverAcceptedTandCDateTime";
            public const string TailLiftRequiredOnPickup = "TailLiftRequiredOnPickup";
            public const string TailLiftRequiredOnDelivery = "TailLiftRequiredOnDelivery";
            public const string OverrideCustomerEmail = "OverrideCustomerEmail";
            public const string PickupReadyDate = "PickupReadyDate";
            public const string PickupCloseTime = "PickupCloseTime";
		}
		#endregion
	
		#region PropertyNames

		/// <summary>
		/// Property names for the same 43 columns; each value equals its ColumnNames counterpart,
		/// and the constructor pairs the two through esColumnMetadata.PropertyName, so editing one
		/// without the other changes which property maps to which column.
		/// </summary>
		public class PropertyNames
		{ 
            public const string IdWidgetQuoteWizard = "IdWidgetQuoteWizard";
            public const string WidgetQuoteWizardCreatedDate = "WidgetQuoteWizardCreatedDate";
            public const string IdClient = "IdClient";
            public const string SenderIdSuburb = "SenderIdSuburb";
            public const string ReceiverIdSuburb = "ReceiverIdSuburb";
            public const string SenderName = "SenderName";
            public const string ReceiverName = "ReceiverName";
            public const string SenderAddress = "SenderAddress";
            public const string SenderAddress2 = "SenderAddress2";
            public const string ReceiverAddress = "ReceiverAddress";
            public const string ReceiverAddress2 = "ReceiverAddress2";
            public const string PickupSpecialInstructions = "PickupSpecialInstructions";
            public const string DeliverySpecialInstructions = "DeliverySpecialInstructions";
            public const string WidgetQuoteWizardStatus = "WidgetQuoteWizardStatus";
            public const string ConsignmentServiceType = "ConsignmentServiceType";
            public const string WidgetQuoteWizardIpAddress = "WidgetQuoteWizardIpAddress";
            public const string SenderContact = "SenderContact";
            public const string SenderContactPhone = "SenderContactPhone";
            public const string SenderContactEmail = "SenderContactEmail";
            public const string ReceiverContact = "ReceiverContact";
            public const string ReceiverContactPhone = "ReceiverContactPhone";
            public const string ReceiverContactEmail = "ReceiverContactEmail";
            public const string IdClientCard = "IdClientCard";
            public const string WidgetQuoteWizardLastErrorMsg = "WidgetQuoteWizardLastErrorMsg";
            public const string IdClientCardTxn = "IdClientCardTxn";
            public const string IdInvoice = "IdInvoice";
            public const string IdConsignment = "IdConsignment";
            public const string ForcedAgentIdClient = "ForcedAgentIdClient";
            public const string SenderForceIdAddressPoint = "SenderForceIdAddressPoint";
            public const string ReceiverForceIdAddressPoint = "ReceiverForceIdAddressPoint";
            public const string AcceptedTandCIp = "AcceptedTandCIp";
            public const string AcceptedTandCDateTime = "AcceptedTandCDateTime";
            public const string ContainsDangerousGoods = "ContainsDangerousGoods";
            public const string SignatureRequired = "SignatureRequired";
            public const string InsuranceCoverCost = "InsuranceCoverCost";
            public const string InsuranceCoverAmount = "InsuranceCoverAmount";
            public const string InsuranceCoverAcceptedTandCIp = "InsuranceCoverAcceptedTandCIp";
            public const string InsuranceCoverAcceptedTandCDateTime = "InsuranceCoverAcceptedTandCDateTime";
            public const string TailLiftRequiredOnPickup = "TailLiftRequiredOnPickup";
            public const string TailLiftRequiredOnDelivery = "TailLiftRequiredOnDelivery";
            public const string OverrideCustomerEmail = "OverrideCustomerEmail";
            public const string PickupReadyDate = "PickupReadyDate";
            public const string PickupCloseTime = "PickupCloseTime";
		}
		#endregion
		
		/// <summary>
		/// Shared instance returned by Meta(); it is assigned once, under the type lock, in
		/// RegisterDelegateesDefault.
		/// </summary>
		private static WidgetQuoteWizardMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds that map; in this class it only
		/// ever holds the key "esDefault", and GetProviderMetadata reads from it.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Per-instance list, empty after construction, and nothing in this class adds to it;
		/// MergeFieldList returns this same object, so changes made through either are seen through
		/// both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Exists to run RegisterDelegateesDefault during static field initialization; the stored 0
		/// is not read here. Because it is declared after meta and mapDelegates, which have no
		/// initializers, those fields are still null when the method checks them.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
		
		/// <summary>
		/// Builds the column collection for this instance. Each block creates an esColumnMetadata
		/// with name, ordinal, CLR type and esSystemType, sets the property name and any length,
		/// precision, key or nullability flags, then appends it, so ordinals 0 to 42 follow the
		/// order of the Add calls.
		/// </summary>
		public WidgetQuoteWizardMetadata()
		{
 			// A fresh collection per instance, so an object built directly through this public
 			// constructor gets its own columns, separate from those of the instance Meta()
 			// returns.
 			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			
			// The primary key, flagged auto-increment so its value comes from the database on
			// insert. Precision 19 is the digit count of the largest Int64,
			// 9,223,372,036,854,775,807.
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.IdWidgetQuoteWizard, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.IdWidgetQuoteWizard;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			
			// Not marked nullable; together with IdWidgetQuoteWizard and WidgetQuoteWizardStatus,
			// this is one of only three columns that do not set IsNullable to true.
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardCreatedDate, 1, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.WidgetQuoteWizardCreatedDate;
			m_columns.Add(c);
	
			
			// This and every other Int64 column after the key carry precision 19 and are nullable.
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.IdClient, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.SenderIdSuburb, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.SenderIdSuburb;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.ReceiverIdSuburb, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.ReceiverIdSuburb;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			// String columns set CharacterMaxLength to the varchar length esDefault maps them to;
			// names and address lines allow 100 characters.
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.SenderName, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.SenderName;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.ReceiverName, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.ReceiverName;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.SenderAddress, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.SenderAddress;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.SenderAddress2, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.SenderAddress2;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.ReceiverAddress, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.ReceiverAddress;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.ReceiverAddress2, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.ReceiverAddress2;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			// Both special-instruction columns allow 500 characters, the longest length used here.
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.PickupSpecialInstructions, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.PickupSpecialInstructions;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.DeliverySpecialInstructions, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.DeliverySpecialInstructions;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			// Precision 10 is the digit count of the largest Int32, 2,147,483,647; the column is
			// not marked nullable, so a status value is expected on every row.
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardStatus, 13, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.WidgetQuoteWizardStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.ConsignmentServiceType, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.ConsignmentServiceType;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			// Limited to 50 characters, the same length as the contact phone columns.
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardIpAddress, 15, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.WidgetQuoteWizardIpAddress;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.SenderContact, 16, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.SenderContact;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.SenderContactPhone, 17, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.SenderContactPhone;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			// Email columns allow 500 characters, while the phone columns above and below allow
			// 50.
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.SenderContactEmail, 18, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.SenderContactEmail;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.ReceiverContact, 19, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.ReceiverContact;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.ReceiverContactPhone, 20, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.ReceiverContactPhone;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.ReceiverContactEmail, 21, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.ReceiverContactEmail;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.IdClientCard, 22, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.IdClientCard;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardLastErrorMsg, 23, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.WidgetQuoteWizardLastErrorMsg;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.IdClientCardTxn, 24, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.IdClientCardTxn;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.IdInvoice, 25, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.IdInvoice;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.IdConsignment, 26, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.IdConsignment;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.ForcedAgentIdClient, 27, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.ForcedAgentIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.SenderForceIdAddressPoint, 28, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.SenderForceIdAddressPoint;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.ReceiverForceIdAddressPoint, 29, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.ReceiverForceIdAddressPoint;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			// The two acceptance IP columns allow 30 characters.
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.AcceptedTandCIp, 30, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.AcceptedTandCIp;
			c.CharacterMaxLength = 30;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			// DateTime columns carry no length or precision, only nullability.
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.AcceptedTandCDateTime, 31, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.AcceptedTandCDateTime;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			// Boolean columns map to bit in esDefault and are nullable, so each can hold true,
			// false or no value.
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.ContainsDangerousGoods, 32, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.ContainsDangerousGoods;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.SignatureRequired, 33, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.SignatureRequired;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			// Decimal with precision 19; esDefault maps it to money, which has precision 19 and
			// scale 4.
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.InsuranceCoverCost, 34, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.InsuranceCoverCost;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.InsuranceCoverAmount, 35, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.InsuranceCoverAmount;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.InsuranceCoverAcceptedTandCIp, 36, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.InsuranceCoverAcceptedTandCIp;
			c.CharacterMaxLength = 30;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.InsuranceCoverAcceptedTandCDateTime, 37, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.InsuranceCoverAcceptedTandCDateTime;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.TailLiftRequiredOnPickup, 38, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.TailLiftRequiredOnPickup;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.TailLiftRequiredOnDelivery, 39, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.TailLiftRequiredOnDelivery;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			// Allows 200 characters, unlike the 500-character contact email columns.
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.OverrideCustomerEmail, 40, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.OverrideCustomerEmail;
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.PickupReadyDate, 41, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.PickupReadyDate;
			c.IsNullable = true;
			m_columns.Add(c);
	
			
			// Last column, ordinal 42; a new column would take ordinal 43 and needs matching
			// entries in ColumnNames, PropertyNames and esDefault.
			c = new esColumnMetadata(WidgetQuoteWizardMetadata.ColumnNames.PickupCloseTime, 42, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = WidgetQuoteWizardMetadata.PropertyNames.PickupCloseTime;
			c.IsNullable = true;
			m_columns.Add(c);
	

		}
		
		/// <summary>
		/// Returns the shared instance. Reading this static field means the static field
		/// initializers have run first, including the one that calls RegisterDelegateesDefault, so
		/// the object returned is the one built there.
		/// </summary>
		static public WidgetQuoteWizardMetadata Meta()
		{
			return meta;
		}	
		

		/// <summary>
		/// Identifier held by the base class in m_dataID; this class only reads it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Fixed at false; the only provider map registered in this class is esDefault.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

        /// <summary>
        /// The collection the constructor filled, read from the base class field.
        /// </summary>
        public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		/// <summary>
		/// Returns the mergeFieldList object itself, not a copy.
		/// </summary>
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		/// <summary>
		/// Looks up the delegate stored for mapName and invokes it with that same name, returning
		/// the provider map it builds or has cached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName) 
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so such a call never reaches the null check; any name other than
			// "esDefault" ends here.
			MapToMeta mapMethod = mapDelegates[mapName];

            // The null branch is taken only when a registered key holds a null delegate.
            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
		}

		#region MAP esDefault

		/// <summary>
		/// Called from the initializer of _esDefault. Under a lock on the type object it creates
		/// the dictionary and the shared instance if they are missing, registers esDefault bound to
		/// that instance, then calls it so the provider map exists before first use.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
            lock (typeof(WidgetQuoteWizardMetadata))
            {
                // On this call path both null checks find null, because the static fields start
                // unassigned and this runs during the class's static initialization.
                if (WidgetQuoteWizardMetadata.mapDelegates == null)
                {
                    WidgetQuoteWizardMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (WidgetQuoteWizardMetadata.meta == null)
                {
                    // Constructing here runs the instance constructor, so all 43 columns are in
                    // place before the delegate is bound.
                    WidgetQuoteWizardMetadata.meta = new WidgetQuoteWizardMetadata();
                }

                // Bound to the shared instance, so the map it builds is cached in that instance's
                // m_providerMetadataMaps and not in any other instance.
                MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
                // Add throws ArgumentException if "esDefault" is already present, so this
                // registration can happen only once per type load.
                mapDelegates.Add("esDefault", mapDelegate);
                // Invoked once with its result discarded; the call builds and caches the map so
                // later GetProviderMetadata calls return the stored object.
                mapDelegate("esDefault");
            }

            // The return value only gives _esDefault something to hold.
            return 0;
		}
		
		/// <summary>
		/// Builds the default provider map on the first call and caches it; later calls return the
		/// same object. In the shown code mapName is always "esDefault", the only key this delegate
		/// is registered under, so the check by mapName and the store under "esDefault" refer to
		/// the same entry.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                // This local named meta hides the static field meta inside the block, so every
                // meta below refers to the new provider map.
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                // Each AddTypeMap pairs a column name with a database type name and a CLR type
                // name; the CLR names agree with the types the constructor gives each column, for
                // example bigint with System.Int64 for the key.
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.IdWidgetQuoteWizard, new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardCreatedDate, new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.IdClient, new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.SenderIdSuburb, new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.ReceiverIdSuburb, new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.SenderName, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.ReceiverName, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.SenderAddress, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.SenderAddress2, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.ReceiverAddress, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.ReceiverAddress2, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.PickupSpecialInstructions, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.DeliverySpecialInstructions, new esTypeMap("varchar", "System.String"));
                // The only int column, mapped to System.Int32 to match the Int32 metadata and its
                // precision of 10.
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardStatus, new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.ConsignmentServiceType, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardIpAddress, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.SenderContact, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.SenderContactPhone, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.SenderContactEmail, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.ReceiverContact, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.ReceiverContactPhone, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.ReceiverContactEmail, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.IdClientCard, new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardLastErrorMsg, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.IdClientCardTxn, new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.IdInvoice, new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.IdConsignment, new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.ForcedAgentIdClient, new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.SenderForceIdAddressPoint, new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.ReceiverForceIdAddressPoint, new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.AcceptedTandCIp, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.AcceptedTandCDateTime, new esTypeMap("datetime", "System.DateTime"));
                // Each bit column maps to System.Boolean.
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.ContainsDangerousGoods, new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.SignatureRequired, new esTypeMap("bit", "System.Boolean"));
                // Both insurance columns map money to System.Decimal, matching their precision of
                // 19.
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.InsuranceCoverCost, new esTypeMap("money", "System.Decimal"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.InsuranceCoverAmount, new esTypeMap("money", "System.Decimal"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.InsuranceCoverAcceptedTandCIp, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.InsuranceCoverAcceptedTandCDateTime, new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.TailLiftRequiredOnPickup, new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.TailLiftRequiredOnDelivery, new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.OverrideCustomerEmail, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.PickupReadyDate, new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap(WidgetQuoteWizardMetadata.ColumnNames.PickupCloseTime, new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				// Table the provider reads from and writes to; source and destination name the
				// same table.
				meta.Source = "WidgetQuoteWizard";
				meta.Destination = "WidgetQuoteWizard";
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key, kept with the map for the provider.
				meta.spInsert = "proc_WidgetQuoteWizardInsert";				
				meta.spUpdate = "proc_WidgetQuoteWizardUpdate";		
				meta.spDelete = "proc_WidgetQuoteWizardDelete";
				meta.spLoadAll = "proc_WidgetQuoteWizardLoadAll";
				meta.spLoadByPrimaryKey = "proc_WidgetQuoteWizardLoadByPrimaryKey";

                // Cached under the fixed key, so the ContainsKey check above is true on every
                // later call and this block runs once per instance.
                this.m_providerMetadataMaps["esDefault"] = meta;
            }

            // Returns the cached map, the same object on every call after the first.
            return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
	}

}
