using System;
using System.ComponentModel;
using System.Globalization;
using System.Collections.Generic;

using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    /// <summary>
    /// This class is used to provide the data type names for the consumer data type selection.
    /// </summary>
    class DataTypeConsumerTypeConverter : TypeConverter
    {
        #region Public Methods
        /// <summary>
        /// This method is to Indicates whether the type converter is to be treated as if it is exclusive.
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <returns>whether the type converter is to be treated as if it is exclusive</returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Exclusive standard values limit the choice to the list from GetStandardValues, so no
            // free text is offered.
            return true;
        }

        /// <summary>
        /// This method is to Returns whether this converter supports a standard set of values.
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <returns>Indicates whether the type converter supports standard values</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Together with exclusivity, this makes the bound control show a fixed drop-down list.
            return true;
        }

        /// <summary>
        /// This method is to Returns whether this converter can convert an object of the given source type.
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="sourceType">The Type</param>
        /// <returns>always false</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Reports that no source type, including string, can be converted in, although
            // ConvertFrom still accepts any object.
            return false;
        }

        /// <summary>
        /// This method is to Converts the given object to the converter's native type.
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="culture">CultureInfo</param>
        /// <param name="value">Object</param>
        /// <returns>converter's native type.</returns>
        public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
        {
            // Passes the value through as its string form. A null value throws
            // NullReferenceException.
            return value.ToString();           
        }

        /// <summary>
        /// This method is to Returns a collection of standard values for the data type this validator is designed for.
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <returns>A StandardValuesCollection object that holds the IDB data type names.</returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The list is rebuilt on every call, so it follows the server's data type list at that
            // moment.
            return new StandardValuesCollection(IDBDataTypeList());
        }

        #endregion

        #region Public Method
        /// <summary>
        /// This method is used to get the IDB Datatype List.
        /// IDB Datatype List is a subsection of Datatype List where the value is displayed in the DataTypeComboBox.
        /// </summary>
        /// <returns>Returns the string array containing the IDB Datatypes.</returns>
        public string[] IDBDataTypeList()
        {
            List<string> idbDataTypesList = new List<string>();
            // The server array must hold at least 24 entries because index 23 is read. A shorter
            // array throws IndexOutOfRangeException, and a null array throws on the first index.
            string[] datatypesLst = ServerConnectionManager.SingletonInstance.DataTypeList(); 
            // Only fixed positions are offered: 2 to 8, 11, 14, 16 to 23 and 0, which is 18 names.
            // Positions 1, 9, 10, 12, 13 and 15 are left out.
            idbDataTypesList.Add(datatypesLst[2]);
            idbDataTypesList.Add(datatypesLst[3]);
            idbDataTypesList.Add(datatypesLst[4]);
            idbDataTypesList.Add(datatypesLst[5]);
            idbDataTypesList.Add(datatypesLst[6]);
            idbDataTypesList.Add(datatypesLst[7]);
            idbDataTypesList.Add(datatypesLst[8]);
            idbDataTypesList.Add(datatypesLst[11]);
            idbDataTypesList.Add(datatypesLst[14]);
            idbDataTypesList.Add(datatypesLst[16]);
            idbDataTypesList.Add(datatypesLst[17]);
            idbDataTypesList.Add(datatypesLst[18]);
            idbDataTypesList.Add(datatypesLst[19]);
            idbDataTypesList.Add(datatypesLst[20]);
            idbDataTypesList.Add(datatypesLst[21]);
            idbDataTypesList.Add(datatypesLst[22]);
            idbDataTypesList.Add(datatypesLst[23]);
            // Position 0 is appended last, so it shows at the end of the list rather than at the
            // top.
            idbDataTypesList.Add(datatypesLst[0]);            
            return idbDataTypesList.ToArray();                    
        }
        #endregion
    }
}
