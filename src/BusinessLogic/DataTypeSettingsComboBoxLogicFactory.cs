/*
 * Creates the business logic for the data type settings combobox. It builds an adapter around the
 * core object and wraps it in a forwarder and a data logic object. That object is registered on
 * the core object under the service cookie and returned.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using System;
using System.Drawing.Design;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic

{
    public class DataTypeSettingsComboBoxLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        #region Businesslogic   Object         FACTORY

        /// <summary>
        /// Create Business logic for the data type settings combobox.
        /// </summary>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            
            //Create propertyAdapter
            DataTypeSettingsComboBoxAdapter dataTypeSettingsComboBoxAdapter = new DataTypeSettingsComboBoxAdapter(coreObject);

            // This is the same wrapping sequence as the data type combobox factory, except that
            // this adapter receives the core object.
            ForwarderBase forwarderBaseObj = new ForwarderBase(dataTypeSettingsComboBoxAdapter);

            BaseDataLogic<IPropertyContainerForwarder> dataLogicBaseObj = new BaseDataLogic<IPropertyContainerForwarder>(forwarderBaseObj, coreObject);
            
            //Set businesslogic
            IBusinessLogicConnector i_BusinessLogic = ((IBusinessLogicConnector)coreObject);
            // The explicit cast throws for a core object that is not an IBusinessLogicConnector,
            // and this call throws for a null one.
            i_BusinessLogic.SetBusinessLogic(serviceCookie, dataLogicBaseObj);

            return dataLogicBaseObj;
        }
        #endregion

    }
}
