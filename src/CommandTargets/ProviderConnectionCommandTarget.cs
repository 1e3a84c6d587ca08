using System;

using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;


namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.CommandTargets
{
    /// <summary>
    /// This class is used to handle provider connection commands.
    /// </summary>
    public class ProviderConnectionCommandTarget : CommandTargetBase
    {
        /// <summary>
        /// This member variable is used to store the Provider connection view name.
        /// </summary>
        private const string ProviderMappingView = "OPC DataAccess Provider Mapping View";

        /// <summary>
        /// This method is used to execute commands.
        /// </summary>
        /// <param name="command">WinCCIDB command</param>
        /// <returns>result of the executed command</returns>
        public override CommandResult Execute(ICommand command)
        {
            // Null is rejected before CommandID is read, giving ArgumentNullException rather than
            // a null dereference.
            if (command == null)
            {
                throw new System.ArgumentNullException("command");
            }

            // Defaults to OK, so commands other than the edit command return success with no view
            // loaded.
            CommandResult result = new CommandResult(CommandReturnCodes.OK);
            string commandID = command.CommandID;

            // Only the exact, case-sensitive edit command ID opens the provider mapping view.
            if (commandID == "Application.EditObject")
            {
                // The base loader may overwrite the OK result through the ref parameter. Class
                // name and view name must stay paired.
                base.LoadConnectionView(
                                        command,
                                        ref result,
                                        "Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.ProviderConnectionView",
                                        ProviderMappingView);
            }

            return result;
        }
    }
}
