using System;
using System.Collections.Generic;
using System.ComponentModel;

using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using System.Globalization;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic 
{
    /// <summary>
    /// This class handles the DataTypeSettings properties in the property palette.
    /// </summary>
    internal class DataTypeSettingsTypeConverter : TypeConverter
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the DataTypeSettingsTypeConverter class.
        /// DataTypeSettingsTypeConverter:
        /// </summary>
        public DataTypeSettingsTypeConverter() 
        { 
        }

        /// <summary>
        /// GetStandardValuesExclusive:
        /// </summary>
        /// <param name="context">Context</param>
        /// <returns>Value as Boolean</returns>
        public override Boolean GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Returning true limits the property to the standard values, so the grid offers a
            // drop-down list instead of free text entry.
            return true;
        }

        /// <summary>
        /// GetStandardValuesSupported:
        /// </summary>
        /// <param name="context">Context</param>
        /// <returns>Value as Boolean</returns>
        public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Must stay true or the grid never calls GetStandardValues and shows no drop-down.
            return true;
        }

        /// <summary>
        /// CanConvertFrom:
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="sourceType">Source Type - Type</param>
        /// <returns>always false</returns>
        public override Boolean CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // No source type is accepted, so typed text is never converted; values come only from
            // the standard list.
            return false;
        }

        /// <summary>
        /// ConvertFrom:
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="culture">Culture</param>
        /// <param name="value">Value as object</param>
        /// <returns>Returns a object</returns>
        public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
        {
            // Converting the value to string type.
            return value.ToString();
        }

        /// <summary>
        /// GetStandardValues:
        /// </summary>
        /// <param name="context">Context</param>
        /// <returns>Returns a collection of values</returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Rebuilt on every call, so the list follows whatever the server connection returns at
            // that moment.
            return new StandardValuesCollection(IDBDataTypeList());
        }

        /// <summary>
        /// This function is used to populate the combo box.
        /// </summary>
        /// <returns>Returns a collection of values</returns>
        public String[] IDBDataTypeList()
        {
            // Picks 18 entries by fixed position, skipping indices 1, 9, 10, 12, 13 and 15, so
            // DataTypeList() must return at least 24 entries; a shorter array throws
            // IndexOutOfRangeException. The order of these Add calls is the order shown in the
            // drop-down.
            List<String> lCustomeDataTypeList = new List<string>();

            // Getting the datatypes from the ServerConnectionManager.
            String[] lDataTypeList = ServerConnectionManager.SingletonInstance.DataTypeList();

            // Copying the data in the custome array for inserting at the top
            // i.e. we will be using this for displaying the datatype in the
            // datatype combo box.
            lCustomeDataTypeList.Add(lDataTypeList[2]);
            lCustomeDataTypeList.Add(lDataTypeList[3]);
            lCustomeDataTypeList.Add(lDataTypeList[4]);
            lCustomeDataTypeList.Add(lDataTypeList[5]);
            lCustomeDataTypeList.Add(lDataTypeList[6]);
            lCustomeDataTypeList.Add(lDataTypeList[7]);
            lCustomeDataTypeList.Add(lDataTypeList[8]);
            lCustomeDataTypeList.Add(lDataTypeList[11]);
            lCustomeDataTypeList.Add(lDataTypeList[14]);
            lCustomeDataTypeList.Add(lDataTypeList[16]);
            lCustomeDataTypeList.Add(lDataTypeList[17]);
            lCustomeDataTypeList.Add(lDataTypeList[18]);
            lCustomeDataTypeList.Add(lDataTypeList[19]);
            lCustomeDataTypeList.Add(lDataTypeList[20]);
            lCustomeDataTypeList.Add(lDataTypeList[21]);
            lCustomeDataTypeList.Add(lDataTypeList[22]);
            lCustomeDataTypeList.Add(lDataTypeList[23]);
            // Index 0 is added last on purpose, so it appears at the bottom of the list rather
            // than first.
            lCustomeDataTypeList.Add(lDataTypeList[0]);

            // Initializing the unique datatypes
            return lCustomeDataTypeList.ToArray();
        }

        #endregion
    }
}
