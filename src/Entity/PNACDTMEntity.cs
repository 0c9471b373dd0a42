/*
 * Holds one row of the PNACDTM table as a plain object: each private field backs one public
 * property, and each property carries an AttributeMapping naming PNACDTM and the column spelled
 * like the property. Getters and setters pass values straight through, with no checks, conversion
 * or change tracking in this class, so whatever a caller assigns is exactly what is read back.
 * Fields start as empty strings, DateTime.MinValue or 0, never null. PN_NET_CODE, PN_P_CODE and
 * PN_T_CODE are also column names in the PNNCDTM, PNPCDTM and PNTCDTM entities.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    public class PNACDTMEntity : EntityObject
    {
        /// <summary>
        /// String fields start as empty strings so a fresh entity reads back an empty value rather
        /// than null; a setter can still store null, because none of them tests its value.
        /// </summary>
        private string _PN_NET_CODE = "";
        private string _PN_A_CODE = "";
        private string _PN_A_NAME01 = "";
        private string _PN_P_CODE = "";
        private string _PN_T_CODE = "";
        private string _PN_A_CLASS = "";
        private string _PN_A_DIR = "";
        private string _PN_A_IF_DATA = "";
        /// <summary>
        /// Stays DateTime.MinValue until assigned, so MinValue here means either never set or set
        /// to MinValue on purpose; the class keeps no flag to tell the two apart.
        /// </summary>
        private DateTime _ZADD_DATE = DateTime.MinValue;
        private string _ZADD_USER = "";
        private DateTime _ZCHG_DATE = DateTime.MinValue;
        private string _ZCHG_USER = "";
        private string _ZSECURITY_CODE1 = "";
        private string _ZSECURITY_CODE2 = "";
        private string _ZSECURITY_CODE3 = "";
        private string _ZSECURITY_CODE4 = "";
        private string _ZSECURITY_CODE5 = "";
        private string _ZSECURITY_CODE6 = "";
        /// <summary>
        /// Starts at 0 and accepts any int, negatives included, since its setter does no range
        /// check.
        /// </summary>
        private int _ZSECURITY_RIGHT = 0;

        /// <summary>
        /// Every mapping in this class repeats TableName PNACDTM and names its column in the
        /// attribute itself, so renaming a column means editing the attribute, not just the
        /// property.
        /// </summary>
        [AttributeMapping(TableName = "PNACDTM", ColumnName = "PN_NET_CODE")]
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

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "PN_A_CODE")]
        public string PN_A_CODE
        {
            get
            {
                return _PN_A_CODE;
            }
            set
            {
                _PN_A_CODE = value;
            }
        }

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "PN_A_NAME01")]
        public string PN_A_NAME01
        {
            get
            {
                return _PN_A_NAME01;
            }
            set
            {
                _PN_A_NAME01 = value;
            }
        }

        /// <summary>
        /// Same column name as PNPCDTMEntity.PN_P_CODE; both are plain strings, so this class does
        /// no trimming or case folding that would make two spellings match.
        /// </summary>
        [AttributeMapping(TableName = "PNACDTM", ColumnName = "PN_P_CODE")]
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
        /// Same column name as PNTCDTMEntity.PN_T_CODE, stored and returned as an unaltered string
        /// like PN_P_CODE.
        /// </summary>
        [AttributeMapping(TableName = "PNACDTM", ColumnName = "PN_T_CODE")]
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

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "PN_A_CLASS")]
        public string PN_A_CLASS
        {
            get
            {
                return _PN_A_CLASS;
            }
            set
            {
                _PN_A_CLASS = value;
            }
        }

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "PN_A_DIR")]
        public string PN_A_DIR
        {
            get
            {
                return _PN_A_DIR;
            }
            set
            {
                _PN_A_DIR = value;
            }
        }

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "PN_A_IF_DATA")]
        public string PN_A_IF_DATA
        {
            get
            {
                return _PN_A_IF_DATA;
            }
            set
            {
                _PN_A_IF_DATA = value;
            }
        }

        /// <summary>
        /// The type is not nullable, so code that checks for an unset value must compare against
        /// DateTime.MinValue rather than null.
        /// </summary>
        [AttributeMapping(TableName = "PNACDTM", ColumnName = "ZADD_DATE")]
        public DateTime ZADD_DATE
        {
            get
            {
                return _ZADD_DATE;
            }
            set
            {
                _ZADD_DATE = value;
            }
        }

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "ZADD_USER")]
        public string ZADD_USER
        {
            get
            {
                return _ZADD_USER;
            }
            set
            {
                _ZADD_USER = value;
            }
        }

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "ZCHG_DATE")]
        public DateTime ZCHG_DATE
        {
            get
            {
                return _ZCHG_DATE;
            }
            set
            {
                _ZCHG_DATE = value;
            }
        }

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "ZCHG_USER")]
        public string ZCHG_USER
        {
            get
            {
                return _ZCHG_USER;
            }
            set
            {
                _ZCHG_USER = value;
            }
        }

        /// <summary>
        /// The six ZSECURITY_CODE columns are separate properties with their own fields and no
        /// shared indexer, so code that handles all of them must name each one.
        /// </summary>
        [AttributeMapping(TableName = "PNACDTM", ColumnName = "ZSECURITY_CODE1")]
        public string ZSECURITY_CODE1
        {
            get
            {
                return _ZSECURITY_CODE1;
            }
            set
            {
                _ZSECURITY_CODE1 = value;
            }
        }

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "ZSECURITY_CODE2")]
        public string ZSECURITY_CODE2
        {
            get
            {
                return _ZSECURITY_CODE2;
            }
            set
            {
                _ZSECURITY_CODE2 = value;
            }
        }

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "ZSECURITY_CODE3")]
        public string ZSECURITY_CODE3
        {
            get
            {
                return _ZSECURITY_CODE3;
            }
            set
            {
                _ZSECURITY_CODE3 = value;
            }
        }

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "ZSECURITY_CODE4")]
        public string ZSECURITY_CODE4
        {
            get
            {
                return _ZSECURITY_CODE4;
            }
            set
            {
                _ZSECURITY_CODE4 = value;
            }
        }

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "ZSECURITY_CODE5")]
        public string ZSECURITY_CODE5
        {
            get
            {
                return _ZSECURITY_CODE5;
            }
            set
            {
                _ZSECURITY_CODE5 = value;
            }
        }

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "ZSECURITY_CODE6")]
        public string ZSECURITY_CODE6
        {
            get
            {
                return _ZSECURITY_CODE6;
            }
            set
            {
                _ZSECURITY_CODE6 = value;
            }
        }

        /// <summary>
        /// The only int column in the class; a default instance reports 0 here.
        /// </summary>
        [AttributeMapping(TableName = "PNACDTM", ColumnName = "ZSECURITY_RIGHT")]
        public int ZSECURITY_RIGHT
        {
            get
            {
                return _ZSECURITY_RIGHT;
            }
            set
            {
                _ZSECURITY_RIGHT = value;
            }
        }
    }
}
