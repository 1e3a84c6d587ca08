/*
 * Gives the data type property a fixed dropdown. Standard values are supported and exclusive, so
 * only listed entries can be chosen. The list is rebuilt on each request by picking a subset of
 * the server connection manager's full data type list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    class DataTypeTypeConverter : TypeConverter
    {
        #region public methods

        /// <summary>
        /// Returning true restricts the editor to the standard values instead of allowing free
        /// text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return (true);
        }

        /// <summary>
        /// Reports that no source type is convertible, so typed text is not offered to ConvertFrom.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }
        

        /// <summary>
        /// Throws NullReferenceException for a null value, and otherwise returns the value's string
        /// form.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return value.ToString();
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return (new StandardValuesCollection(IDBDataTypeList()));
        }
        #endregion

        public string[] IDBDataTypeList()
        {
            List<string> dataTypeList = new List<string>();
            string[] allList;
            ServerConnectionManager serverInstance = ServerConnectionManager.SingletonInstance;
            // The full list must hold at least 24 entries because index 23 is read. A shorter list
            // throws IndexOutOfRangeException.
            allList = serverInstance.DataTypeList();
            // Entries are taken in this order: indexes 2 to 8, then 11, 14, 16 to 23, and index 0
            // last. That gives 18 values.
            dataTypeList.Add(allList[2]);
            dataTypeList.Add(allList[3]);
            dataTypeList.Add(allList[4]);
            dataTypeList.Add(allList[5]);
            dataTypeList.Add(allList[6]);
            dataTypeList.Add(allList[7]);
            dataTypeList.Add(allList[8]);
            dataTypeList.Add(allList[11]);
            dataTypeList.Add(allList[14]);
            dataTypeList.Add(allList[16]);
            dataTypeList.Add(allList[17]);
            dataTypeList.Add(allList[18]);
            dataTypeList.Add(allList[19]);
            dataTypeList.Add(allList[20]);
            dataTypeList.Add(allList[21]);
            dataTypeList.Add(allList[22]);
            dataTypeList.Add(allList[23]);
            dataTypeList.Add(allList[0]);

            return dataTypeList.ToArray();
        }
    }
}
