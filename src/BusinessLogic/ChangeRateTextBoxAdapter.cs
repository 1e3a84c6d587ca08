/*
 * Presents the dead band of an OPC settings object to a property editor as a number between
 * ViewIDs.Zero and ViewIDs.Hundred. The constructor gets the core object's property container and
 * keeps its data transfer options adapter. That adapter decides Enable: the editor is editable
 * only when the sending option is SendChanged. While anyone listens to PropertyChanged, the
 * adapter is also watched, so a change of sending option re-raises PropertyChanged and the editor
 * refreshes. Reads clamp out-of-range stored values, and ValidateValue rejects typed values
 * outside the same range.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    #region Namespace

    using System;
    using System.Linq;
    using System.ComponentModel;
    using System.Globalization;

    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.FrameApplication;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Events;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Welrator.Hmi.WinCCIDB.Common;
    using Common = Siemens.Welrator.Hmi.WinCCIDB.Common;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;

    #endregion



    /// <summary>
    /// Change rate text box property adapter.
    /// </summary>
    class ChangeRateTextBoxAdapter : DefaultAdapter
    {
        #region Data Members

        /// <summary>
        /// Type converter.
        /// </summary>
        private DataTypeSettingsTypeConverter m_DataTypeSettingsTypeConverter;

        /// <summary>
        /// The CoreObject.
        /// </summary>
        private ICoreObject m_CoreObject;

        /// <summary>
        /// The propertyContainer interface of CoreObject
        /// </summary>
        private IPropertyContainer m_PropCont;

        /// <summary>
        /// Data transfer options adapter taken from the container in the constructor. Its
        /// PropertyChanged is the one this adapter relays, and it stays null when no container is
        /// found.
        /// </summary>
        private IPropertyAdapter m_OpcdaSendingOptionAdap;

        #endregion


        #region Constructor

        /// <summary>
        /// Initializers adapter object.
        /// </summary>
        /// <param name="coreObject">The core object.</param>
        public ChangeRateTextBoxAdapter(ICoreObject coreObject)
        {
            m_CoreObject = coreObject;
            // This is a direct cast, so a core object that does not implement IServiceProvider
            // throws InvalidCastException here. A null core object passes through as null and is
            // caught by the check below.
            IServiceProvider serviceProvider = (IServiceProvider)m_CoreObject;

            if (serviceProvider != null)
            {
                m_PropCont = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                if (m_PropCont != null)
                {
                    // Looked up once because the same instance is later both subscribed and
                    // unsubscribed.
                    m_OpcdaSendingOptionAdap = 
                        m_PropCont[CommonConstants.DataPropertyNameOfDataTransferOptions];
                }
            }
        }
     
        #endregion


        #region Event

        /// <summary>
        /// PropertyChanged event.
        /// </summary>
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // The first listener hooks this adapter onto the sending option adapter, so the
                // outside subscription exists only while someone listens here.
                if (m_PropertyChanged == null)
                {
                    m_OpcdaSendingOptionAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(SendingOptionChanged);
                }
                // A handler already in the invocation list is not added again, so a duplicate
                // subscription still gets one call per change.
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
                // The relay is unhooked once the last listener is gone. A new delegate instance
                // works for removal because delegates compare equal by target and method.
                if (m_PropertyChanged == null)
                {
                    m_OpcdaSendingOptionAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(SendingOptionChanged);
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
             // This runs only while hooked by the add accessor, which happens only when
             // m_PropertyChanged has a listener. The incoming arguments are dropped, and the
             // original sender is passed on with fresh update arguments.
             PropertyAdapterUpdateEventArgs propertyAdapUpdateEventArgs
                        = new PropertyAdapterUpdateEventArgs(true, false);
            m_PropertyChanged(sender, propertyAdapUpdateEventArgs);
        }
        #endregion

        #region Property
        /// <summary>
        /// Property name.
        /// </summary>
        public override string PropertyName
        {
            get
            {
                return CommonConstants.DataPropertyNameOfDeadBand;
            }
        }

        /// <summary>
        /// Property value.
        /// </summary>
        public override object PropertyValue
        {
            get
            {
                // Reads DeadBand from the IOPCAndOPCXMLSettingsData attribute set and converts it
                // with en-US rules, which matters when it is held as text.
                decimal temp = Convert.ToDecimal(
                    ((m_CoreObject.GetAttributeSet(
                    typeof(IOPCAndOPCXMLSettingsData), false) as IOPCAndOPCXMLSettingsData).DeadBand),
                    CultureInfo.CreateSpecificCulture("en-US"));
                // Values are clamped for display. A stored value below ViewIDs.Zero comes back as
                // ViewIDs.Zero and one above ViewIDs.Hundred as ViewIDs.Hundred, each as an en-US
                // string. An in-range value is returned as the attribute's own object, so the
                // returned type differs by case.
                if (temp < ViewIDs.Zero)
                {
                    return ViewIDs.Zero.ToString(CultureInfo.CreateSpecificCulture("en-US"));
                }
                else if (temp > ViewIDs.Hundred)
                {
                    return ViewIDs.Hundred.ToString(CultureInfo.CreateSpecificCulture("en-US"));
                }
                else
                {
                    return (m_CoreObject.GetAttributeSet(
                    typeof(IOPCAndOPCXMLSettingsData), false) as IOPCAndOPCXMLSettingsData).DeadBand;
                }

            }
            set
            { }
        }


        /// <summary>
        /// Enable the property editor.
        /// </summary>
        public override bool Enable
        {
            get
            {
                // With no container or no data transfer options property, the editor stays
                // enabled. Otherwise it is enabled only when the option's text equals the
                // SendChanged name, so SendAlwaysAll or SendAfter disable it.
                if (m_PropCont != null &&  
                    m_PropCont[CommonConstants.DataPropertyNameOfDataTransferOptions] != null)
                {
                    string sendingOption = Convert.ToString(
                        m_PropCont[CommonConstants.DataPropertyNameOfDataTransferOptions].PropertyValue,
                        CommonConstants.FormatProviderCultureInfo);
                    if (sendingOption == SendingOptions.SendChanged.ToString())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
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
        /// <summary>
        /// Validates the value.
        /// Validate within the deadband. Value cann't be -ve or >100
        /// </summary>
        /// <param name="inputValue">The input value.</param>
        /// <param name="typeContext">The type context.</param>
        /// <param name="cultureInfo">The culture info.</param>
        /// <param name="errorInfo">The error info.</param>
        /// <returns>
        /// False if the value is not a number between 0 and 100, otherwise true
        /// </returns>
        public override bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            try
            {
                // Null or empty text is accepted without touching errorInfo; only non-empty input
                // is range checked.
                if ((inputValue != null) && !(string.IsNullOrEmpty(Convert.ToString(inputValue, CultureInfo.CreateSpecificCulture("en-US")))))
                {
                    decimal result;
                    // NumberStyles.Number with en-US allows a sign, dot decimals and comma group
                    // separators. So "12.5" passes, while "1,000" parses to 1000 and then fails
                    // the upper bound. Text such as "abc" makes TryParse return false. Every
                    // failure sets ErrorState3 with the dead band resource text.
                    if(!decimal.TryParse(Convert.ToString(inputValue, CultureInfo.CreateSpecificCulture("en-US")), NumberStyles.Number, CultureInfo.CreateSpecificCulture("en-US"), out result)
                        || result < ViewIDs.Zero  
                        || result > ViewIDs.Hundred )
                    {
                        errorInfo.ErrorState = ErrorState.ErrorState3; //invalid input
                        errorInfo.ErrorDescription = Common.Resources.COM_SettingsDeadbandErrInfoResX;
                        return false;
                    }
                    
                    
                    // Success resets the state but leaves any earlier ErrorDescription in place.
                    errorInfo.ErrorState = ErrorState.ErrorState0;
                    return true;
                }
            }
            catch (FormatException) //invalid input
            {
                errorInfo.ErrorState = ErrorState.ErrorState0;
                return true;
            }
            catch (OverflowException) // Infinity
            {
                errorInfo.ErrorState = ErrorState.ErrorState0;
                return true;
            }
            return true;
        }
        #endregion
    }
}
