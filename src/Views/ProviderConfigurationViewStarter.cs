using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.Views
{
    public class ProviderConfigurationViewStarter : ViewStarterBase
    {
        #region Control - override

        /// <summary>
        /// Gets control for displaying properties of the 
        /// coresponding core object
        /// </summary>
        public override System.Windows.Forms.Control Control 
        { 
            get
            {
                if (this.ViewUserControl == null)
                {
                    // create control only the first time it is requested
                    this.ViewUserControl = new OpcdaProviderConfiguration(this.BaseCoreObject);
                }
                // Every later request returns this same cached instance, so the control is built
                // only once, from BaseCoreObject as it stood at the first request.
                return this.ViewUserControl;
            }
        }

        #endregion
    }
}
