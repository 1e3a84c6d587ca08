/*
 * Wraps the trigger item ID property, gives it an OPC item browser as its type editor, and makes
 * it editable only while the sending option is SendAfter. The constructor builds the browser for
 * the core object and working context and keeps the core object's property container for Enable.
 * PropertyChanged listens to the core object's ObjectChangedEvent and relays data transfer option
 * changes. Setting PropertyValue writes the text through the wrapped adapter and then raises
 * PropertyChanged itself as a user-finalized change.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    using System;
    using System.Globalization;

    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.ObjectFrame.Events;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
    using Siemens.Welrator.Hmi.WinCCIDB.Common;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

   /// <summary>
    /// Text Box Property Adapter.
    /// </summary>
	public class TriggerItemIdTextBoxPropertyAdapter : WrapperAdapter
    {

		#region Data Members

		/// <summary>
		/// The property adapter.
		/// </summary>
		private IPropertyAdapter m_PropAdapter;

		/// <summary>
		/// Include the modal
		/// </summary>
		private TriggerItemidOpcItemBrowserModal m_Modal;
		/// <summary>
		/// The ParentCoreObject.
		/// </summary>
		private ICoreObject m_ParentCoreObject;
		/// <summary>
		/// Get coreObject
		/// </summary>
		private IServiceProvider m_CorServices;
		/// <summary>
		/// To get link connection
		/// </summary>
		private IPropertyContainer m_PropContainer;
		/// <summary>
		/// CoreObject
		/// </summary>
		private ICoreObject m_CoreObject;

        /// <summary>
        /// WorkingContext for the free opc browse(Save and Close) logic
        /// </summary>
        private IWorkingContext m_WorkingContext;
		#endregion

        #region CTOR
        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="propertyAdap"></param>
        /// <param name="coreObject">Core Object.</param>
        /// <param name="workingContext">WorkingContext object.</param>
        public TriggerItemIdTextBoxPropertyAdapter(IPropertyAdapter propertyAdap, ICoreObject coreObject, IWorkingContext workingContext)
			: base(propertyAdap)
        {
            // Kept so PropertyValue can read and write the wrapped adapter directly.
            m_PropAdapter = propertyAdap;
            m_CoreObject = coreObject;
            m_WorkingContext = workingContext;

            if (m_CoreObject != null)
            {
                // Resolves the provider linked to the parent, searching parent and child
                // hierarchies in actual state; the result replaces the parent reference.
                m_ParentCoreObject = coreObject.GetParent();
                m_ParentCoreObject =
                        m_ParentCoreObject.GetLinkedObject("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Provider",
                        GetLinkedObjectsFlags.GetTargetLinkedObject | GetLinkedObjectsFlags.InChildHierarchy
                        | GetLinkedObjectsFlags.InParentHierarchy | GetLinkedObjectsFlags.UseActualState);
                // When no provider is found, the OPC server lookup is skipped, but the browser and
                // container below are still set up.
                if (m_ParentCoreObject != null)
                {
                    IServiceProvider serviceProvider = (IServiceProvider)m_ParentCoreObject;
                    IPropertyContainer propContainer =
                         serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                    IPropertyAdapter propAdapter =
                        propContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.OPCServer"];
                }
                // The browser gets the core object itself, not the linked provider, along with the
                // working context.
                m_Modal = new TriggerItemidOpcItemBrowserModal(m_CoreObject, m_WorkingContext);
                m_CorServices = (IServiceProvider)coreObject;
                m_PropContainer = m_CorServices.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
            }
        }

        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // The core object event is hooked on the first listener and released after the
                // last; duplicate handlers are not filtered.
                if (m_PropertyChanged == null)
                {
                    ((ICoreObjectEvents)m_CoreObject).ObjectChangedEvent += new ObjectChangedEventHandler(ObjectChangedEvent);
                }
                m_PropertyChanged += value;


            }
            remove
            {
                m_PropertyChanged -= value;
                if (m_PropertyChanged == null)
                {
                    ((ICoreObjectEvents)m_CoreObject).ObjectChangedEvent -= new ObjectChangedEventHandler(ObjectChangedEvent);
                }

            }
        }
        /// <summary>
        /// event to check the value of Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCAndOPCXMLSettingsData.DataTransferOptions
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs.</param>
        private void ObjectChangedEvent(object sender, ObjectChangedEventArgs e)
        {
            // Only the data transfer options attribute is relayed; other attribute changes on the
            // core object are ignored.
            if (e.AttributeFullName == CommonConstants.DataPropertyNameOfDataTransferOptions)
            {

                PropertyAdapterUpdateEventArgs propertyAdapUpdateEventArgs
                   = new PropertyAdapterUpdateEventArgs(true, false);
                m_PropertyChanged(sender, propertyAdapUpdateEventArgs);
            }
        }
        #endregion
        #region Property
        /// <summary>
        /// Enable the property.
        /// </summary>
        public override bool Enable
        {
            get
            {
                // Enable depends on the container taken in the constructor. Without it or the
                // option property, the editor is disabled; otherwise only SendAfter text enables
                // it.
                if (m_PropContainer != null && m_PropContainer[CommonConstants.DataPropertyNameOfDataTransferOptions] != null)
                {
                    string sendingOption = Convert.ToString(
                        m_PropContainer[CommonConstants.DataPropertyNameOfDataTransferOptions].PropertyValue,
                        CultureInfo.CreateSpecificCulture("en-US"));
                    if (sendingOption == SendingOptions.SendAfter.ToString())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
        }


		/// <summary>
		/// Property value
		/// </summary>
		public override object PropertyValue
		{
			get
			{
				return m_PropAdapter.PropertyValue;
			}
			set
			{
				// The cast accepts strings and null; any other type throws InvalidCastException
				// before anything is written or raised.
				m_PropAdapter.PropertyValue = (string)value;
				 PropertyAdapterUpdateEventArgs propertyAdapUpdateEventArgs
                        = new PropertyAdapterUpdateEventArgs(true, false);
                 // Marked UserFinalize and sent with this adapter as sender, whereas relayed
                 // attribute changes pass on the event's own sender. It is raised only when
                 // someone listens.
                 propertyAdapUpdateEventArgs.PropertyChangedReason = PropertyChangedReason.UserFinalize;
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged(this, propertyAdapUpdateEventArgs);
                }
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
                 // Returns the browser created in the constructor, or null if the core object was
                 // null.
                 return m_Modal;
			}
		}
		
		#endregion
    }
}
