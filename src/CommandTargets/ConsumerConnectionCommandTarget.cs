using System;

using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.CommandTargets
{
    /// <summary>
    /// This class is used to handle consumer connection commands.
    /// </summary>
    public class ConsumerConnectionCommandTarget : CommandTargetBase
    {
        /// <summary>
        /// This member variable is used to store consumer connection view name.
        /// </summary>
        private const string ConsumerMappingView = "OPC DataAccess Consumer Connection Mapping View";

        /// <summary>
        /// This method is used to execute commands.
        /// </summary>
        /// <param name="command">WinCCIDB command</param>
        /// <returns>result of the executed command</returns>
        public override CommandResult Execute(ICommand command)
        {
            // Null is rejected up front, so reading CommandID below cannot dereference null.
            if (command == null)
            {
                throw new System.ArgumentNullException("command");
            }

            // Defaults to OK, so unrecognised command IDs return success without loading anything.
            CommandResult result = new CommandResult(CommandReturnCodes.OK);
            string commandID = command.CommandID;

            // Only the exact, case-sensitive edit command ID opens the consumer connection mapping
            // view.
            if (commandID == "Application.EditObject")
            {
                // The base loader receives result by ref and may overwrite the OK value. The class
                // name and view name travel together.
                base.LoadConnectionView(
                                        command,
                                        ref result,
                                        "Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.ConsumerConnectionView",
                                        ConsumerMappingView);
            }

            return result;
        }
    }
}
