// Stand-in for the host engineering framework (Siemens.Automation.CommonServices): the commands
// that the host sends to a plug-in's command targets.
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.CommonServices
{
    /// <summary>
    /// A command for an object.
    /// </summary>
    public interface ICommand
    {
        string CommandID { get; }
        ICoreObject CoreObject { get; }
        IWorkingContext WorkingContext { get; }
    }

    /// <summary>
    /// A command target of a plug-in.
    /// </summary>
    public interface ICommandTarget
    {
        CommandResult Execute(ICommand command);
    }

    /// <summary>
    /// A command sent by the host.
    /// </summary>
    public class Command : ICommand
    {
        public Command(string commandId, ICoreObject coreObject, IWorkingContext workingContext)
        {
            CommandID = commandId;
            CoreObject = coreObject;
            WorkingContext = workingContext;
        }

        public string CommandID { get; private set; }
        public ICoreObject CoreObject { get; private set; }
        public IWorkingContext WorkingContext { get; private set; }
    }

    /// <summary>
    /// The result of a command.
    /// </summary>
    public class CommandResult
    {
        public CommandResult(CommandReturnCodes returnCode)
        {
            ReturnCode = returnCode;
        }

        public CommandReturnCodes ReturnCode { get; set; }
    }

    /// <summary>
    /// How a command ended.
    /// </summary>
    public enum CommandReturnCodes
    {
        OK,
        Failed
    }
}
