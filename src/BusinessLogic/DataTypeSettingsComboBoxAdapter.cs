/*
 * Exposes the trigger type of an OPC settings object as a property the editor can change only
 * while the sending option is SendAfter. The constructor gets the core object's property container
 * and keeps two adapters from it: the data transfer options and the trigger item. While
 * PropertyChanged has listeners, both adapters are watched, and a change on either re-raises
 * PropertyChanged so the editor re-reads Enable and the value. The value itself is read straight
 * from the IOPCAndOPCXMLSettingsData attribute set.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    #region Namespace

    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Globalization;

    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.FrameApplication;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Events;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Welrator.Hmi.WinCCIDB.Common;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
    #endregion

	class DataTypeSettingsComboBoxAdapter : DefaultAdapter
    {

        #region Data Members

        /// <summary>
        /// Type converter.
        /// </summary>
        private DataTypeSettingsTypeConverter m_DataTypeSettingsTypeConverter;

        /// <summary>
        /// Core object whose attribute set supplies the trigger type and whose container supplies
        /// the watched adapters.
        /// </summary>
        private ICoreObject m_CoreObject;
        private IPropertyContainer m_PropCont;
        /// <summary>
        /// Watched sources whose changes are relayed to this adapter's listeners. Both stay null
        /// when no container is found.
        /// </summary>
        private IPropertyAdapter m_OpcdaSendingOptionAdap;
        private IPropertyAdapter m_OpcdaTriggerItemIDAdap;



        #endregion



        #region Constructor
        /// <summary>
        /// Initializers adapter object.
        /// </summary>
        /// <param name="coreObject">The core object.</param>
        public DataTypeSettingsComboBoxAdapter(ICoreObject coreObject)
        {
            // Created once, so every TypeConverter call returns the same instance.
            m_DataTypeSettingsTypeConverter = new DataTypeSettingsTypeConverter();
            m_CoreObject = coreObject;
            // The cast comes before the null check. A null core object yields a null provider and
            // skips the lookup, leaving m_PropCont and both adapters null.
            IServiceProvider serviceProvider = (IServiceProvider)m_CoreObject;
            if (m_CoreObject != null)
            {
                m_PropCont =
                    serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;

            }
            if (m_PropCont != null)
            {
                m_OpcdaSendingOptionAdap =
                    m_PropCont[CommonConstants.DataPropertyNameOfDataTransferOptions];
                m_OpcdaTriggerItemIDAdap =
                   m_PropCont[CommonConstants.DataPropertyNameOfTriggerItem];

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
                // Unlike the dead band adapter, a missing container or option property leaves the
                // editor disabled. Only option text equal to the SendAfter name enables it.
                if (m_PropCont != null &&
                    m_PropCont[CommonConstants.DataPropertyNameOfDataTransferOptions] != null)
                {
                    string strSendingOption =
                        Convert.ToString(m_PropCont[CommonConstants.DataPropertyNameOfDataTransferOptions].PropertyValue,
                        CultureInfo.CreateSpecificCulture("en-US"));
                    if (strSendingOption == SendingOptions.SendAfter.ToString())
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

        #endregion


        #region Events
        /// <summary>
        /// PropertyChanged event.
        /// </summary>
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // The first listener subscribes to both source adapters at once, and the last
                // removal unsubscribes both, so the two subscriptions come and go together.
                if (m_PropertyChanged == null)
                {
                    m_OpcdaSendingOptionAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(SendingOptionChanged);
                    m_OpcdaTriggerItemIDAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(ItemIDChanged);
                }
                // A handler already registered is skipped, so each listener is called once per
                // relayed change.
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
                if (m_PropertyChanged == null)
                {
                    m_OpcdaSendingOptionAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(SendingOptionChanged);
                    m_OpcdaTriggerItemIDAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(ItemIDChanged);
                }
            }
        }

        /// <summary>
        /// Sets items in combo box according to ComboBoxString selected item.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs.</param>
        public void SendingOptionChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            PropertyAdapterUpdateEventArgs propertyAdapUpdateEventArgs
                       = new PropertyAdapterUpdateEventArgs(true, false);
            // Invoking without a null check relies on this handler being attached only while
            // m_PropertyChanged has a listener. The sender is the one received from the sending
            // option adapter's event.
            m_PropertyChanged(sender, propertyAdapUpdateEventArgs);
        }
        #endregion

        /// <summary>
        /// Sets items in combo box according to ComboBoxString selected item.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs.</param>
        public void ItemIDChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            PropertyAdapterUpdateEventArgs propertyAdapUpdateEventArgs
                       = new PropertyAdapterUpdateEventArgs(true, false);
            // Same relay for a trigger item change, so the editor refreshes when the item ID is
            // edited.
            m_PropertyChanged(sender, propertyAdapUpdateEventArgs);
        }
        #region Property
        /// <summary>
        /// Property name.
        /// </summary>
        public override string PropertyName
        {
            get
            {
                return CommonConstants.DataPropertyNameOfTriggerType;
            }
        }

        /// <summary>
        /// Property Value.
        /// </summary>
        public override object PropertyValue
        {
            get
            {
                // Returned as stored, with no conversion or range check.
                return ((m_CoreObject.GetAttributeSet(
                    typeof(IOPCAndOPCXMLSettingsData), false) as IOPCAndOPCXMLSettingsData).TriggerType);
            }
            set
            {
            }

        }
        /// <summary>
        /// Type converter
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                return m_DataTypeSettingsTypeConverter;
            }
        }
        #endregion
    }
}
