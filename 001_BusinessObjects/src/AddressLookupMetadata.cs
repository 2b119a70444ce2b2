using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{

    public partial class AddressLookupMetadata : esMetadata, IMetadata
    {
        public esColumnMetadata IdAddressLookup
        {
            get
            {
                // Index-based lookup: valid only while the constructor adds this column first.
                return m_columns[0];
            }
        }

        public esColumnMetadata Address1
        {
            get
            {
                return m_columns[1];
            }
        }

        public esColumnMetadata IdSuburbs
        {
            get
            {
                return m_columns[2];
            }
        }

        public esColumnMetadata AddressLat
        {
            get
            {
                return m_columns[3];
            }
        }

        public esColumnMetadata AddressLong
        {
            get
            {
                return m_columns[4];
            }
        }

        public esColumnMetadata AddressHash
        {
            get
            {
                return m_columns[5];
            }
        }

        public esColumnMetadata AddressRemoteId
        {
            get
            {
                return m_columns[6];
            }
        }

        public esColumnMetadata IdCountry
        {
            get
            {
                return m_columns[7];
            }
        }

        public esColumnMetadata AddressLatLongDiscovery
        {
            get
            {
                return m_columns[8];
            }
        }

        #region ShortNames
        #endregion

        #region Static Meta Properties
        #endregion	
            	
    }
}
