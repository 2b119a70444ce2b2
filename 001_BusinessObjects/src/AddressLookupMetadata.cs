using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{

    public partial class AddressLookupMetadata : esMetadata, IMetadata
    {
        #region AddressLookupMetadata

        public AddressLookupMetadata()
        {		
            // The position passed to each esColumnMetadata (0 to 8) must match the index read back
            // by the accessor properties below; reordering the Add calls without updating those
            // indexes makes each accessor return the wrong column.
            _columns = new esColumnMetadataCollection();

            esColumnMetadata c;

            // Column: IdAddressLookup
            c = new esColumnMetadata("IdAddressLookup", 0, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdAddressLookup";
            // IdAddressLookup and Address1 are both flagged as primary key, so the key is
            // composite, yet LoadByPrimaryKey in esAddressLookup filters on IdAddressLookup alone.
            c.IsInPrimaryKey = true;
            _columns.Add(c);

            // Column: Address1
            c = new esColumnMetadata("Address1", 1, typeof(System.String), esSystemType.String);
            c.PropertyName = "Address1";
            // The property setters truncate Address1 to this length before storing it, so changing
            // it here changes how much text is kept.
            c.CharacterMaxLength = 255;
            c.IsInPrimaryKey = true;
            _columns.Add(c);

            // Column: IdSuburbs
            c = new esColumnMetadata("IdSuburbs", 2, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdSuburbs";
            _columns.Add(c);

            // Column: AddressLat
            c = new esColumnMetadata("AddressLat", 3, typeof(System.String), esSystemType.String);
            c.PropertyName = "AddressLat";
            // Latitude and longitude are held as text of at most 55 characters; longer input is
            // cut to this length by the setter rather than rejected.
            c.CharacterMaxLength = 55;
            _columns.Add(c);

            // Column: AddressLong
            c = new esColumnMetadata("AddressLong", 4, typeof(System.String), esSystemType.String);
            c.PropertyName = "AddressLong";
            c.CharacterMaxLength = 55;
            _columns.Add(c);

            // Column: AddressHash
            c = new esColumnMetadata("AddressHash", 5, typeof(System.String), esSystemType.String);
            c.PropertyName = "AddressHash";
            c.CharacterMaxLength = 255;
            _columns.Add(c);

            // Column: AddressRemoteId
            c = new esColumnMetadata("AddressRemoteId", 6, typeof(System.String), esSystemType.String);
            c.PropertyName = "AddressRemoteId";
            c.CharacterMaxLength = 255;
            _columns.Add(c);

            // Column: IdCountry
            c = new esColumnMetadata("IdCountry", 7, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdCountry";
            _columns.Add(c);

            // Column: AddressLatLongDiscovery
            c = new esColumnMetadata("AddressLatLongDiscovery", 8, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = "AddressLatLongDiscovery";
            _columns.Add(c);
		
        }
        #endregion

        /// <summary>
        /// Returns the shared static instance; the entity's Meta property goes through this, so
        /// every entity sees the same column collection.
        /// </summary>
        public static AddressLookupMetadata Meta()
        {
            return meta;
        }
        
        public esColumnMetadata IdAddressLookup
        {
            get
            {
                // Index-based lookup: valid only while the constructor adds this column first.
                return _columns[0];
            }
        }

        public esColumnMetadata Address1
        {
            get
            {
                return _columns[1];
            }
        }

        public esColumnMetadata IdSuburbs
        {
            get
            {
                return _columns[2];
            }
        }

        public esColumnMetadata AddressLat
        {
            get
            {
                return _columns[3];
            }
        }

        public esColumnMetadata AddressLong
        {
            get
            {
                return _columns[4];
            }
        }

        public esColumnMetadata AddressHash
        {
            get
            {
                return _columns[5];
            }
        }

        public esColumnMetadata AddressRemoteId
        {
            get
            {
                return _columns[6];
            }
        }

        public esColumnMetadata IdCountry
        {
            get
            {
                return _columns[7];
            }
        }

        public esColumnMetadata AddressLatLongDiscovery
        {
            get
            {
                return _columns[8];
            }
        }

        #region ShortNames
        #endregion

        #region Static Meta Properties
        #endregion	
            	
    }
}
