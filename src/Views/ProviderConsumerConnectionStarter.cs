using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.Views
{
    /// <summary>
    /// Connection mapping view starter.
    /// </summary>
    public class ProviderConsumerConnectionStarter : ViewStarterBase
    {
        /// <summary>
        /// Provides access to corresponding control for the Connection Mapping View.
        /// </summary>
        public override System.Windows.Forms.Control Control
        {
            get
            {
                // The mapping control is built on first access, and the same instance is returned
                // while ViewUserControl stays set.
                if (ViewUserControl == null)
                {
                    ViewUserControl = new OpcdaProviderConsumerConnectionMapping(WorkingContext, BaseCoreObject);
                }

                return ViewUserControl;
            }
        }

        /// <summary>
        /// Provides access to external services.
        /// </summary>
        /// <param name="serviceType">Type of service to be provided.</param>
        /// <returns>The instance of service object that supports the given service type.</returns>
        public override object GetService(System.Type serviceType)
        {
            // A request for ICoreObject is answered with the parent of BaseCoreObject, not the
            // object itself; when BaseCoreObject is null the base class handles the request.
            if (serviceType == typeof(ICoreObject) && null != BaseCoreObject)
            {
                return BaseCoreObject.GetParent();
            }
            else
            {
                return base.GetService(serviceType);
            }
        }
    }
}
