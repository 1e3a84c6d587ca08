using System;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Base of the view starters: the host hands it the object and the working context and
    /// shows its Control.
    /// </summary>
    public abstract class ViewStarterBase : IViewStarter, IServiceProvider
    {
        #region Public Methods

        /// <summary>
        /// Takes the object of the view and the working context.
        /// </summary>
        public void Initialize(ICoreObject coreObject, IWorkingContext workingContext)
        {
            BaseCoreObject = coreObject;
            WorkingContext = workingContext;
        }

        /// <summary>
        /// The view.
        /// </summary>
        public abstract Control Control { get; }

        public IWorkingContext WorkingContext { get; private set; }

        public ICoreObject BaseCoreObject { get; private set; }

        /// <summary>
        /// The object of the view for ICoreObject, else the working context's service.
        /// </summary>
        public virtual object GetService(Type serviceType)
        {
            if (serviceType == typeof(ICoreObject))
            {
                return BaseCoreObject;
            }
            return WorkingContext == null ? null : WorkingContext.GetService(serviceType);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The view once made.
        /// </summary>
        protected Control ViewUserControl { get; set; }

        #endregion
    }
}
