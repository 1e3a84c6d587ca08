/*
 * Creates the data type combobox business logic. A new DataTypeComboBoxAdapter, which takes no
 * core object, is wrapped in a forwarder and then in a data logic object bound to the core object.
 * That object is registered on the core object under the service cookie and returned.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using System;
using System.Drawing.Design;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Welrator.Hmi.WinCCIDB.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    /// <summary>
    /// Class DataTypeComboBoxLogicFactory
    /// </summary>
    public class DataTypeComboBoxLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        #region Businesslogic   Object         FACTORY

        /// <summary>
        /// Create Business logic for the data type combobox.
        /// </summary>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            //Create propertyAdapter
            DataTypeComboBoxAdapter dataTypeComboBoxAdapter = new DataTypeComboBoxAdapter();

            ForwarderBase forwarderBaseObj = new ForwarderBase(dataTypeComboBoxAdapter);
            // The core object is given only to the data logic here, since the adapter was built
            // without it.
            BaseDataLogic<IPropertyContainerForwarder> dataLogicBaseObj = new BaseDataLogic<IPropertyContainerForwarder>(forwarderBaseObj, coreObject);
            
            //Set businesslogic
            IBusinessLogicConnector i_BusinessLogic = ((IBusinessLogicConnector)coreObject);
            
            // The cast above throws InvalidCastException if the core object does not implement
            // IBusinessLogicConnector. A null core object passes the cast and fails on this call
            // instead.
            i_BusinessLogic.SetBusinessLogic(serviceCookie, dataLogicBaseObj);

            // The returned object is the same instance that was just registered.
            return dataLogicBaseObj;
        }
        #endregion
    }
}
