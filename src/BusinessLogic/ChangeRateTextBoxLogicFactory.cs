/*
 * Builds the business logic for the change rate textbox. An adapter created from the core object
 * is wrapped in a forwarder, and then in a data logic object tied to the same core object. That
 * object is registered on the core object under the service cookie and returned.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using System;
using System.Drawing.Design;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.Common;


namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic

{
    /// <summary>
    /// Factory class
    /// </summary>
    public class ChangeRateTextBoxLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        #region Businesslogic   Object         FACTORY

        /// <summary>
        /// Create Business logic for the change rate textbox.
        /// </summary>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            //Create propertyAdapter
            ChangeRateTextBoxAdapter changeRateTextBoxAdapter = new ChangeRateTextBoxAdapter(coreObject);

            ForwarderBase forwarderBaseObj = new ForwarderBase(changeRateTextBoxAdapter);

            // The adapter goes into a forwarder first because this data logic is typed on
            // IPropertyContainerForwarder.
            BaseDataLogic<IPropertyContainerForwarder> dataLogicBaseObj = new BaseDataLogic<IPropertyContainerForwarder>(forwarderBaseObj, coreObject);
            
            //Set businesslogic
            IBusinessLogicConnector i_BusinessLogic = ((IBusinessLogicConnector)coreObject);
            // The explicit cast above throws if the core object does not implement
            // IBusinessLogicConnector. Registering before returning means the core object and the
            // caller hold the same instance.
            i_BusinessLogic.SetBusinessLogic(serviceCookie, dataLogicBaseObj);

            return dataLogicBaseObj;
        }
        #endregion
    }
}
