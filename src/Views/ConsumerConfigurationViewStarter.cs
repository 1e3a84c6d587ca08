using System;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using System.Windows.Forms;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.Views
{
    /// <summary>
    /// Object frame view starter for opcda consumer configuration view of integrator.
    /// </summary>
    public class ConsumerConfigurationViewStarter : ViewStarterBase
    {
        /// <summary>
        /// Gets the user control shown as this view.
        /// </summary>
        public override Control Control
        {
            // Creates the control on first access and returns that same instance afterwards, so
            // repeated reads of Control never build a second view.
            get
            {
                if (ViewUserControl == null)
                {
                    ViewUserControl = new OpcdaConsumerConfiguration(this.WorkingContext, BaseCoreObject);
                }
                return ViewUserControl;
            }
        }

    }
}
