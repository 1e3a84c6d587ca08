using Siemens.Automation.CommonServices;
using Siemens.Automation.FrameApplication;
using Siemens.Welrator.Hmi.WinCCIDB.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Base of the command targets: opens the views of the command's object.
    /// </summary>
    public abstract class CommandTargetBase : ICommandTarget
    {
        #region Public Methods

        public abstract CommandResult Execute(ICommand command);

        #endregion

        #region Protected Methods

        /// <summary>
        /// Opens the configuration view of the command's object.
        /// </summary>
        protected void LoadConfigurationView(ICommand command, ref CommandResult result, string viewId, string viewName, bool editable)
        {
            LoadView(command, ref result, viewId, viewName);
        }

        /// <summary>
        /// Opens the connection view of the command's object.
        /// </summary>
        protected void LoadConnectionView(ICommand command, ref CommandResult result, string viewId, string viewName)
        {
            LoadView(command, ref result, viewId, viewName);
        }

        /// <summary>
        /// Opens the settings view of the command's object, titled with the short name resource.
        /// </summary>
        protected void LoadSettingsView(ICommand command, ref CommandResult result, string viewId, string viewName, string shortNameResourceKey)
        {
            LoadView(command, ref result, viewId, Resources.ResourceManager.GetString(shortNameResourceKey) ?? viewName);
        }

        #endregion

        #region Private Methods

        private static void LoadView(ICommand command, ref CommandResult result, string viewId, string viewName)
        {
            IViewService viewService = command.WorkingContext.GetService(typeof(IViewService)) as IViewService;
            if (viewService == null)
            {
                result = new CommandResult(CommandReturnCodes.Failed);
                return;
            }
            viewService.OpenView(viewId, viewName, command.CoreObject);
        }

        #endregion
    }
}
