using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    /// <summary>
    /// This class is used to create Business Logic instance for the consumer DataTypeComboBox.
    /// This class inherits the AbstractDlc class and implements the CreateBusinessLogicObject method.
    /// </summary>
    public class DataTypeComboBoxConsumerLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        #region IBusinessLogicObjectFactory Members
        /// <summary>
        /// This method is being implemented according to the interface, 
        /// which will be called to create a Business Logic object.
        /// </summary>
        /// <param name="coreObject">An instance of coreObject</param>
        /// <param name="serviceCookie">Cookie of DLC itself</param>
        /// <returns>An instance of IBusinessLogicObject</returns>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            // Unlike the other adapters in this folder, this one is built without the core object.
            DataTypeComboBoxConsumerAdapter modelUpdator = new DataTypeComboBoxConsumerAdapter();
            ForwarderBase transferBetweenModelView = new ForwarderBase(modelUpdator);

            // If the core object is not an IBusinessLogicConnector, this cast throws before any
            // business logic is built or registered.
            IBusinessLogicConnector businessLogicConnector = (IBusinessLogicConnector)coreObject;
            BaseDataLogic<IPropertyContainerForwarder> businessLogic =
                                                       new BaseDataLogic<IPropertyContainerForwarder>(transferBetweenModelView, coreObject);

            // The logic is registered under the cookie this DLC received. It is the same instance
            // that is returned, so the caller and the core object share it.
            businessLogicConnector.SetBusinessLogic(serviceCookie, businessLogic);

            return businessLogic;
        }
        #endregion
    }
}
