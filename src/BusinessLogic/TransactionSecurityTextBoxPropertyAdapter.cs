namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.Basics;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;



	/// <summary>
	/// Wraps an existing adapter and supplies the OPC item browser as its type editor.
	/// </summary>
	public class TransactionSecurityTextBoxPropertyAdapter : WrapperAdapter, IDisposable
	{
	
		
		#region Data member
		/// <summary>
		/// include the modal
		/// </summary>
		private TransactionSecurityOpcItemBrowserModal m_Modal;
		
		/// <summary>
		/// The ParentCoreObject.
		/// </summary>
		private ICoreObject m_ParentCoreObject;

        private IWorkingContext m_WorkingContext;
		#endregion

        #region Event
		public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;
        #endregion

        #region "CTOR"
        public TransactionSecurityTextBoxPropertyAdapter(IPropertyAdapter propertyAdap, ICoreObject coreObject, IWorkingContext workingContext)
			: base(propertyAdap)
        {
            m_WorkingContext = workingContext;

            // With a null core object, m_Modal stays null, so TypeEditor returns null and no
            // browser is offered.
            if (coreObject != null)
            {
                m_ParentCoreObject = coreObject.GetParent();
                // The Provider link is resolved from the parent here, and the modal repeats its
                // own lookup when the browser opens.
                m_ParentCoreObject =
                        m_ParentCoreObject.GetLinkedObject("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Provider",
                        GetLinkedObjectsFlags.GetTargetLinkedObject | GetLinkedObjectsFlags.InChildHierarchy
                        | GetLinkedObjectsFlags.InParentHierarchy | GetLinkedObjectsFlags.UseActualState);
				IServiceProvider serviceProvider = (IServiceProvider)m_ParentCoreObject;

                IPropertyContainer propContainer =
                     serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                IPropertyAdapter propAdapter =
                    propContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.OPCServer"];
                
                // This adapter owns the modal and releases it in Dispose.
                m_Modal = new TransactionSecurityOpcItemBrowserModal(coreObject, m_WorkingContext);
            }
        }

		#endregion

      #region Property
        /// <summary>
        /// Returns a string.
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                // A plain TypeConverter offers no standard values, so the text is entered freely
                // or picked through the editor.
                return new TypeConverter();
            }
        }
        /// <summary>
        /// Initializes the control instance.
        /// </summary>
        /// <returns>A control instance.</returns>
        public override object TypeEditor
        {
            get
            {
                // The same modal instance is returned on every access, so the state of the last
                // browse is kept between openings.
                return m_Modal;
            }
        }



        #endregion
        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, 
        /// or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // call protected dispose function with true as parameter
            Dispose(true);
            // suppress finalization since Dispose was called explicitly
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and optionally managed resources
        /// </summary>
        /// <param name="disposing">false: the execution comes from Finalizer,
        //                          true: the user has implicitly called Dispose</param>
        protected virtual void Dispose(bool disposing)
        {
            // The field is cleared after disposal, so a second call does nothing.
            if ((disposing) && (m_Modal != null))
            {
                m_Modal.Dispose();
                m_Modal = null;
            }
        }
    }
}
