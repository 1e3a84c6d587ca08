using System;
using System.ComponentModel;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    /// <summary>
    /// This class is used to update model data, if the view data is changed.
    /// It is the adapter of dataTypeComboBox on DataTypeConsumerView.
    /// This class inherits the DefaultAdapter class and overrides its property name and type converter.
    /// </summary>
    class DataTypeComboBoxConsumerAdapter : DefaultAdapter
    {
        #region DefaultAdapter Methods

        /// <summary>
        /// This field is used to implement the interface or abstract class.
        /// </summary>
        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        /// <summary>
        /// This property is used to return the property name, which will be used as the key to get the value from ModelData.
        /// </summary>
        public override string PropertyName
        {
            get
            {
                // The key must match the qualified property path in ModelData exactly, because it
                // is used to look up the bound value.
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType";
            }
        }

        /// <summary>
        /// This field is used to implement the interface or abstract class.
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                // Returns the converter created in the constructor, so every caller of this
                // adapter shares one converter instance.
                return m_DataTypeTypeConverter;
            }
        }

        #endregion

        #region Private variant

        private DataTypeConsumerTypeConverter m_DataTypeTypeConverter;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor of class DataTypeComboBoxConsumerAdapter
        /// </summary>
        public DataTypeComboBoxConsumerAdapter()
        {
            // Created once per adapter, so the TypeConverter getter does not return null after
            // construction.
            m_DataTypeTypeConverter = new DataTypeConsumerTypeConverter();
        }
        #endregion
    }
}
