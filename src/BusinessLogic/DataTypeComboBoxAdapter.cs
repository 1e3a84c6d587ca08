/*
 * Supplies the data type property to a combobox. The property is named by its full
 * interface-qualified path, and a converter is provided whose standard values fill the dropdown
 * list.
 */
using Siemens.Automation.Basics.DataBinding;
using System;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using System.ComponentModel;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Automation.Basics;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    class DataTypeComboBoxAdapter : DefaultAdapter
    {
        #region Private data

        /// <summary>
        /// One converter per adapter, created in the constructor and returned on every
        /// TypeConverter read.
        /// </summary>
        private DataTypeTypeConverter m_DataTypeTypeConverter;

        #endregion

        #region Constructor
        //Constructor
        public DataTypeComboBoxAdapter()
        {
            m_DataTypeTypeConverter=new DataTypeTypeConverter();
        }
        #endregion

        #region Override Methods

        /// <summary>
        /// This is the full interface-qualified name of the DataType member on IDataType.
        /// </summary>
        public override string PropertyName
        {
            get
            {
                return  
                    "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType";
            }
        }

        public override TypeConverter TypeConverter
        {
            get
            {
                return m_DataTypeTypeConverter;
            }
        }


        #endregion

        #region Callback
        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        #endregion
    }
}
