/*
 * Attaches the sending options logic to a data type container. A SendingOptionsPropertyAdapter
 * built from the core object is wrapped in an extender rather than a forwarder. The extender goes
 * into a data logic object typed on IPropertyContainerExtender, which is registered on the core
 * object under the service cookie and returned.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.WinCCIDB.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic

{
    /// <summary>
    /// Sets sending option for data type containers
    /// </summary>
    public class SendingOptionsLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        #region Businesslogic   Object         FACTORY

        /// <summary>
        /// Create Business logic for the sending options.
        /// </summary>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            /*****************************************
             * Create PropertyContainerExtender for the data container inside the CoreObject
             * ***************************************/

            //Create propertyAdapter

            SendingOptionsPropertyAdapter sendingOptionsPropertyAdapter = new SendingOptionsPropertyAdapter(coreObject);

            // An extender is used here instead of a forwarder, matching the generic argument of
            // the data logic below.
            ExtenderBase extenderbaseObj = new ExtenderBase(sendingOptionsPropertyAdapter);

            BaseDataLogic<IPropertyContainerExtender> dataLogicBaseObj = new BaseDataLogic<IPropertyContainerExtender>(extenderbaseObj, coreObject);


            //Set businesslogic
            IBusinessLogicConnector i_BusinessLogic = ((IBusinessLogicConnector)coreObject);
            // The explicit cast throws if the core object is not an IBusinessLogicConnector, and a
            // null core object throws on this call.
            i_BusinessLogic.SetBusinessLogic(serviceCookie, dataLogicBaseObj);
            return dataLogicBaseObj;
        }
        #endregion
    }
}
