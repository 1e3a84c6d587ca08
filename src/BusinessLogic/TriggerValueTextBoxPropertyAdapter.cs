/*
 * Wraps the trigger value property so it is editable only while the sending option is SendAfter.
 * The constructor gets the core object's property container and keeps its data transfer options
 * adapter. While PropertyChanged has listeners, a change on that adapter is relayed as a fresh
 * PropertyChanged so the editor re-checks Enable. Values themselves pass through WrapperAdapter
 * unchanged.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    #region Namespace

    using System;
    using System.Globalization;
    using System.Linq;


    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.ObjectFrame.Events;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.FrameApplication;

    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
    using Siemens.Welrator.Hmi.WinCCIDB.Common;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

    #endregion

    /// <summary>
    /// Trigger value TextBox Property Adapter.
    /// </summary>
	class TriggerValueTextBoxPropertyAdapter : WrapperAdapter
    {
	
		private ICoreObject m_CoreObject;
        private IPropertyContainer m_PropCont;
        /// <summary>
        /// Source of the relayed changes; null when the core object or its container is missing.
        /// </summary>
        private IPropertyAdapter m_OpcdaSendingOptionAdap;

		/// <summary>
		///CTOR
		/// </summary>
		/// <param name="propertyAdap">IPropertyAdapter Object</param>
		public TriggerValueTextBoxPropertyAdapter(IPropertyAdapter propertyAdap, ICoreObject corObj)
			:base(propertyAdap)
		{
			 m_CoreObject = corObj; 
            if (m_CoreObject != null)
            {
                IServiceProvider serviceProvider = (IServiceProvider)m_CoreObject;
                if (serviceProvider != null)
                {
                    m_PropCont = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                }
                if (m_PropCont != null)
                {
                    m_OpcdaSendingOptionAdap =
                        m_PropCont[CommonConstants.DataPropertyNameOfDataTransferOptions];
                }
            }

		}
        /// <summary>
        /// Enable the property editor.
        /// </summary>
        public override bool Enable
        {
            get
            {
                // Disabled unless the container and option property exist and the option text,
                // formatted with en-US rules, equals the SendAfter name. For example, SendChanged
                // or SendAlwaysAll both return false.
                if (m_PropCont != null &&
                    m_PropCont[CommonConstants.DataPropertyNameOfDataTransferOptions] != null)
                {
                    string sendingOption = Convert.ToString(
                        m_PropCont[CommonConstants.DataPropertyNameOfDataTransferOptions].PropertyValue,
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


        #region Events

        /// <summary>
        /// PropertyChanged event.
        /// </summary>
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // The first listener attaches this adapter to the sending option adapter. The
                // check below keeps a handler that is already registered from being added a second
                // time.
                if (m_PropertyChanged == null)
                {
                    m_OpcdaSendingOptionAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(SendingOptionChanged);
                }
                if (m_PropertyChanged == null
                   || m_PropertyChanged.GetInvocationList() == null
                   || !m_PropertyChanged.GetInvocationList().Contains(value))
                {
                    m_PropertyChanged += value;
                }
            }
            remove
            {
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged -= value;
                }
                // Detached after the last listener leaves. Removal with a new delegate instance
                // works because delegates compare by target and method.
                if (m_PropertyChanged == null)
                {
                    m_OpcdaSendingOptionAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(SendingOptionChanged);
                }
            }
        }

        /// <summary>
        /// Event to check the Sending Option Changed.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs.</param>
        public void SendingOptionChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
             PropertyAdapterUpdateEventArgs propertyAdapUpdateEventArgs
                        = new PropertyAdapterUpdateEventArgs(true, false);
            // This handler is attached only while a listener exists, so m_PropertyChanged is
            // non-null here. The incoming arguments are replaced with fresh ones, and the sender
            // is passed on.
            m_PropertyChanged(sender, propertyAdapUpdateEventArgs);
        }

        #endregion
    }
}
