/*
 * Holds one row of the PNPCDTM table as three pass-through string properties, each backed by a
 * field that starts as an empty string and tagged with an AttributeMapping for its column.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    public class PNPCDTMEntity : EntityObject
    {
        private string _PN_NET_CODE = "";
        private string _PN_P_CODE = "";
        private string _PN_P_NAME01 = "";

        [AttributeMapping(TableName = "PNPCDTM", ColumnName = "PN_NET_CODE")]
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

        /// <summary>
        /// PNACDTMEntity carries the same column name; the setter stores any value, null included,
        /// unchanged.
        /// </summary>
        [AttributeMapping(TableName = "PNPCDTM", ColumnName = "PN_P_CODE")]
        public string PN_P_CODE
        {
            get
            {
                return _PN_P_CODE;
            }
            set
            {
                _PN_P_CODE = value;
            }
        }

        /// <summary>
        /// Read back as an empty string until a value is assigned.
        /// </summary>
        [AttributeMapping(TableName = "PNPCDTM", ColumnName = "PN_P_NAME01")]
        public string PN_P_NAME01
        {
            get
            {
                return _PN_P_NAME01;
            }
            set
            {
                _PN_P_NAME01 = value;
            }
        }
    }
}
