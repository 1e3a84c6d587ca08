using System.Windows.Forms;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.Views
{
    /// <summary>
    /// A class implements the ViewStarterBase.
    /// </summary>
    /// 
    public class SettingsStarter : ViewStarterBase
    {
        #region Constructors

        /// <summary>
        /// SettingsStarter constructor
        /// </summary>
        ///
        public SettingsStarter():base()
        { 
        }
        
        #endregion

        #region Public Method

        /// <summary>
        /// Gets a Control object which is the main view content of the plug-in.
        /// </summary>
        ///
        /// <returns>The view Control.</returns>
        ///
        public override Control Control
        {
            get
            {
                // The view is built once, on first access, from WorkingContext and BaseCoreObject
                // as they are at that moment. Later reads return the same control.
                if (base.ViewUserControl == null)
                {
                    base.ViewUserControl = new OpcdaGroupSetting(this.WorkingContext, base.BaseCoreObject);
                }
                return base.ViewUserControl;
            }
        }

        #endregion
    }
}
