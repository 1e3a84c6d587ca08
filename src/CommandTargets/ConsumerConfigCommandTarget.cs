using System;

using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.CommandTargets
{
    /// <summary>
    /// This class is used to handle consumer config commands.
    /// </summary>
    public class ConsumerConfigCommandTarget : CommandTargetBase
    {
        /// <summary>
        /// This member variable is used to store consumer config view name.
        /// </summary>
        private const string m_ConsumerConfigView = "OPC DataAccess Consumer Configuration View";

        /// <summary>
        /// This method is used to execute the Config command.
        /// </summary>
        /// <param name="command">WinCCIDB command</param>
        /// <returns>result of the executed command</returns>
        public override CommandResult Execute(ICommand command)
        {
            // A null command is rejected before any work, so callers get ArgumentNullException
            // instead of a later null dereference.
            if (command == null)
            {
                throw new System.ArgumentNullException("command");
            }

            // Starts as OK, so any command ID other than the edit command returns OK with nothing
            // done.
            CommandResult result = new CommandResult(CommandReturnCodes.OK);

            string commandID = command.CommandID;

            // Exact, case-sensitive match. Only this ID loads the consumer configuration view.
            if (commandID == "Application.EditObject")
            {
                // result is passed by ref so the base loader can replace the OK result. The type
                // name and view name must stay paired.
                LoadConfigurationView(
                                        command,
                                        ref result,
                                        "Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.ConsumerConfigurationView",
                                        m_ConsumerConfigView,
                                        true);
            }

            return result;
        }
    }
}
