using System;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    /// <summary>
    /// The OPC data types: the names by VARTYPE code (VARENUM) and back.
    /// </summary>
    public class ServerConnectionManager
    {
        #region Member Variables

        private static readonly ServerConnectionManager s_SingletonInstance = new ServerConnectionManager();

        // index = VARTYPE code: VT_EMPTY (0, no type) ... VT_UINT (23); 15 is no VARTYPE
        private static readonly string[] s_DataTypes =
        {
            "", "Null", "Short", "Long", "Float", "Double", "Currency", "Date",
            "String", "Dispatch", "Error", "Boolean", "Variant", "Unknown", "Decimal", "",
            "Char", "Byte", "Word", "DWord", "LongLong", "ULongLong", "Int", "UInt"
        };

        #endregion

        #region Public Methods

        public static ServerConnectionManager SingletonInstance
        {
            get { return s_SingletonInstance; }
        }

        /// <summary>
        /// The data type names, indexed by VARTYPE code.
        /// </summary>
        public string[] DataTypeList()
        {
            return (string[])s_DataTypes.Clone();
        }

        /// <summary>
        /// The VARTYPE code of a data type name; 0 for an empty or unknown name.
        /// </summary>
        public int DataTypeInteger(string dataTypeName)
        {
            return Math.Max(0, Array.IndexOf(s_DataTypes, dataTypeName ?? string.Empty));
        }

        #endregion
    }
}
