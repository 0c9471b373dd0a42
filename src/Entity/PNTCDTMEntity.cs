/*
 * Holds one row of the PNTCDTM table as three pass-through string properties, each backed by a
 * field that starts as an empty string and tagged with an AttributeMapping for its column.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    public class PNTCDTMEntity : EntityObject
    {
        private string _PN_NET_CODE = "";
        private string _PN_T_CODE = "";
        private string _PN_T_NAME01 = "";

        [AttributeMapping(TableName = "PNTCDTM", ColumnName = "PN_NET_CODE")]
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
        [AttributeMapping(TableName = "PNTCDTM", ColumnName = "PN_T_CODE")]
        public string PN_T_CODE
        {
            get
            {
                return _PN_T_CODE;
            }
            set
            {
                _PN_T_CODE = value;
            }
        }

        /// <summary>
        /// Read back as an empty string until a value is assigned.
        /// </summary>
        [AttributeMapping(TableName = "PNTCDTM", ColumnName = "PN_T_NAME01")]
        public string PN_T_NAME01
        {
            get
            {
                return _PN_T_NAME01;
            }
            set
            {
                _PN_T_NAME01 = value;
            }
        }
    }
}
