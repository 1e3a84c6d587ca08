/*
 * Builds the time unit combobox logic. The factory wraps a TimeUnitPropertyAdapter in a forwarder
 * and a data logic object bound to the core object, registers it under the service cookie and
 * returns it. The adapter names the TimeUnit property and offers a combobox converter filled from
 * the shared helper's update rate units.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    /// <summary>
    /// Class TimeUnitDataLogicFactory
    /// </summary>
    public class TimeUnitDataLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        #region Businesslogic   Object         FACTORY

        /// <summary>
        /// Create Business logic for the time unit combobox.
        /// </summary>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            //Create propertyAdapter
            TimeUnitPropertyAdapter timeUnitPropertyAdapter = new TimeUnitPropertyAdapter();

            // The adapter takes no core object; only the data logic below receives it.
            ForwarderBase forwarderBaseObj = new ForwarderBase(timeUnitPropertyAdapter);

            BaseDataLogic<IPropertyContainerForwarder> dataLogicBaseObj = new BaseDataLogic<IPropertyContainerForwarder>(forwarderBaseObj, coreObject);

            //Set businesslogic
            IBusinessLogicConnector iBusinessLogic = ((IBusinessLogicConnector)coreObject);

            // The explicit cast throws for a core object that is not an IBusinessLogicConnector,
            // and a null core object throws on this call.
            iBusinessLogic.SetBusinessLogic(serviceCookie, dataLogicBaseObj);

            return dataLogicBaseObj;
        }
        #endregion
    }

    /// <summary>
    /// Property Adapter
    /// </summary>
    class TimeUnitPropertyAdapter : DefaultAdapter
    {
        /// <summary>
        /// This is the full interface-qualified name of the TimeUnit member on ITimeUnit.
        /// </summary>
        public override string PropertyName
        {
            get
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITimeUnit.TimeUnit";
            }
        }

        public override TypeConverter TypeConverter
        {
            get
            {
                // A new converter is created on every read, so each read takes the helper's
                // UpdateRateUnits as they are at that moment.
                return new ComboTypeConverter(CommonHelper.SingletonInstance.UpdateRateUnits, true);
            }
        }
    }
}
