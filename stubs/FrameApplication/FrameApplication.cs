// Stand-in for the host engineering framework (Siemens.Automation.FrameApplication): the host's
// working context and view service. It sends "Application.EditObject" to the command target of an
// object's type and opens the views that the command targets ask for through their starters.
using System;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;

namespace Siemens.Automation.FrameApplication
{
    /// <summary>
    /// The starter of a registered view.
    /// </summary>
    public interface IViewStarter
    {
        void Initialize(ICoreObject coreObject, IWorkingContext workingContext);
        Control Control { get; }
    }

    /// <summary>
    /// Opens views by view id.
    /// </summary>
    public interface IViewService
    {
        void OpenView(string viewId, string viewName, ICoreObject coreObject);
    }

    /// <summary>
    /// A view that the host opened.
    /// </summary>
    public class ViewOpenedEventArgs : EventArgs
    {
        public ViewOpenedEventArgs(string viewName, Control view)
        {
            ViewName = viewName;
            View = view;
        }

        public string ViewName { get; private set; }
        public Control View { get; private set; }
    }

    /// <summary>
    /// The engineering host: working context and view service over a registration.
    /// </summary>
    public class EngineeringHost : IWorkingContext, IViewService
    {
        #region Member Variables

        private readonly Registration m_Registration;

        #endregion

        #region Constructors

        public EngineeringHost(Registration registration)
        {
            m_Registration = registration;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Raised with each view opened: the host window shows it.
        /// </summary>
        public event EventHandler<ViewOpenedEventArgs> ViewOpened;

        public object GetService(Type serviceType)
        {
            return serviceType.IsInstanceOfType(this) ? this : null;
        }

        /// <summary>
        /// Sends "Application.EditObject" to the command target of the object's type.
        /// </summary>
        public CommandResult EditObject(CoreObject coreObject)
        {
            ICommandTarget target = (ICommandTarget)Activator.CreateInstance(coreObject.ObjectType.CommandTarget);
            return target.Execute(new Command("Application.EditObject", coreObject, this));
        }

        /// <summary>
        /// Makes the registered starter of the view id, hands it the object and this context,
        /// and shows its control.
        /// </summary>
        public void OpenView(string viewId, string viewName, ICoreObject coreObject)
        {
            IViewStarter starter = (IViewStarter)Activator.CreateInstance(m_Registration.GetViewStarter(viewId));
            starter.Initialize(coreObject, this);
            if (ViewOpened != null)
            {
                ViewOpened(this, new ViewOpenedEventArgs(viewName, starter.Control));
            }
        }

        #endregion
    }
}
