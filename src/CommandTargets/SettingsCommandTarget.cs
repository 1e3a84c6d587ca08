using System;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.CommandTargets
{
    /// <summary>
    /// This class is used to handle settings commands.
    /// </summary>
    public class SettingsCommandTarget : CommandTargetBase
    {
        /// <summary>
        /// This member variable is used to store the settings view name.
        /// </summary>
        private const string SettingsView = "OPC DataAccess Settings View";

        /// <summary>
        /// This method is used to execute setting commands.
        /// </summary>
        /// <param name="command">WinCCIDB command</param>
        /// <returns>result of the executed command</returns>
        public override CommandResult Execute(ICommand command)
        {
            // Null is rejected first, so CommandID is only read from a real command.
            if (command == null)
            {
                throw new System.ArgumentNullException("command");
            }

            // Starts as OK, so any unmatched command ID returns OK with nothing loaded.
            CommandResult result = new CommandResult(CommandReturnCodes.OK);

            string commandID = command.CommandID;
            // Exact, case-sensitive comparison. Only this ID loads the settings view.
            if (commandID == "Application.EditObject")
            {
                // result is passed by ref so the base loader can change it. The last argument
                // names the resource used for the short view texts.
                base.LoadSettingsView(
                                        command,
                                        ref result,
                                        "Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.SettingsView",
                                        SettingsView,
                                        "OPCDA_SettingsShortResX");
            }

            return result;
        }
    }
}
