/*
 * Holds one row of the PNNCDTM table: two string properties, each backed by a field that starts as
 * an empty string and mapped by AttributeMapping to the column of the same name.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    public class PNNCDTMEntity : EntityObject
    {
        private string _PN_NET_CODE = "";
        private string _PN_NET_NAME01 = "";

        /// <summary>
        /// PN_NET_CODE is also a column name in the other three entities.
        /// </summary>
        [AttributeMapping(TableName = "PNNCDTM", ColumnName = "PN_NET_CODE")]
        public string PN_NET_CODE
        {
            get
            {
                return _PN_NET_CODE;
            }
            set
            {
                _PN_NET_CODE = value;
            }
        }

        [AttributeMapping(TableName = "PNNCDTM", ColumnName = "PN_NET_NAME01")]
        public string PN_NET_NAME01
        {
            get
            {
                return _PN_NET_NAME01;
            }
            set
            {
                _PN_NET_NAME01 = value;
            }
        }
    }
}
