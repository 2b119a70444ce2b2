/*
 * Exposes each column of the address lookup entity's metadata as a named property that returns the
 * entry at a fixed position in the m_columns collection. LINQ's ElementAt supplies the positional
 * read, so every getter depends on the columns being stored in the order these indexes assume.
 */
using System.Linq;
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
                return m_columns.ElementAt(0);
            }
        }

        public esColumnMetadata Address1
        {
            get
            {
                // Index 1 directly follows IdAddressLookup, so inserting or reordering a column
                // shifts this and every later index.
                return m_columns.ElementAt(1);
            }
        }

        public esColumnMetadata IdSuburbs
        {
            get
            {
                return m_columns.ElementAt(2);
            }
        }

        public esColumnMetadata AddressLat
        {
            get
            {
                return m_columns.ElementAt(3);
            }
        }

        public esColumnMetadata AddressLong
        {
            get
            {
                return m_columns.ElementAt(4);
            }
        }

        public esColumnMetadata AddressHash
        {
            get
            {
                return m_columns.ElementAt(5);
            }
        }

        public esColumnMetadata AddressRemoteId
        {
            get
            {
                return m_columns.ElementAt(6);
            }
        }

        public esColumnMetadata IdCountry
        {
            get
            {
                return m_columns.ElementAt(7);
            }
        }

        /// <summary>
        /// Index 8 is the highest position read here, so m_columns must hold at least nine entries
        /// or ElementAt throws ArgumentOutOfRangeException.
        /// </summary>
        public esColumnMetadata AddressLatLongDiscovery
        {
            get
            {
                return m_columns.ElementAt(8);
            }
        }

        #region ShortNames
        #endregion

        #region Static Meta Properties
        #endregion	
            	
    }
}
