/*
 * Builds the update rate textbox logic. It looks up the time unit and update time adapters in the
 * core object's property container and gives both to an UpdateRateTextBoxPropertyAdapter. That
 * adapter is wrapped in an extender and a data logic object bound to the core object. The data
 * logic is registered under the service cookie when the core object allows it, and returned.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Meta;
using System;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using System.Drawing.Design;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.WinCCIDB.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic

{
    /// <summary>
    /// Factory class for Update Rate textbox
    /// </summary>
    public class UpdateRateTextBoxDataLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        #region Businesslogic   Object         FACTORY

        /// <summary>
        /// Create Business logic for the update rate textbox.
        /// </summary>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            // The shared helper retrieves the container here, instead of this code querying the
            // service provider directly.
            IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObject);
            IPropertyAdapter timeUnitAdapter=null;
            IPropertyAdapter updateRateAdapter=null;
            // Without a container, both adapters stay null and are still passed to the new
            // adapter.
            if(propertyContainer!=null)
            {
                timeUnitAdapter=propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITimeUnit.TimeUnit"];
                updateRateAdapter=propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IUpdateTime.UpdateTime"];
            }
            //Create propertyAdapter
            UpdateRateTextBoxPropertyAdapter updateRateTextBoxPropertyAdapter = new UpdateRateTextBoxPropertyAdapter(
                timeUnitAdapter, updateRateAdapter);

            // As in the sending options factory, an extender is used, so the data logic is typed
            // on IPropertyContainerExtender.
            ExtenderBase extenderbaseObj = new ExtenderBase(updateRateTextBoxPropertyAdapter);

            BaseDataLogic<IPropertyContainerExtender> dataLogicBaseObj = new BaseDataLogic<IPropertyContainerExtender>(extenderbaseObj, coreObject);

            //Set businesslogic
            IBusinessLogicConnector i_BusinessLogic = ((IBusinessLogicConnector)coreObject);
            // Casting a null core object gives null, so registration is skipped only in that case.
            // The data logic is returned either way.
            if(i_BusinessLogic!=null)
            {
                i_BusinessLogic.SetBusinessLogic(serviceCookie, dataLogicBaseObj);
            }
            return dataLogicBaseObj;
        }
        #endregion
    }
}
