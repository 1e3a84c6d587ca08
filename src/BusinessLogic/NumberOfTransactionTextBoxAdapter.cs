/*
 * Drives the number of transactions textbox from the async write checkbox. The box is enabled only
 * while async write is on, and toggling the checkbox writes a default count into the property. The
 * displayed value is zero while async write is off and clamped to a range otherwise.
 * PropertyChanged subscribers are tracked so the adapter listens to the checkbox only while
 * someone listens to it. ValidateValue accepts empty input, and otherwise only a short within the
 * same bounds.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics;
using System;
using System.Linq;
using System.ComponentModel;
using System.Globalization;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;


namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    using Common = Siemens.Welrator.Hmi.WinCCIDB.Common;

    /// <summary>
    /// Number of Transaction textbox adapter
    /// </summary>
    class NumberOfTransactionTextBoxAdapter : DefaultAdapter
    {
        #region MemberData

        /// <summary>
        /// Adapter of the async write checkbox. Its value, converted to bool, decides enablement,
        /// the displayed count and the default written on toggle.
        /// </summary>
        private IPropertyAdapter m_AsynCheckBoxAdapter;
        private ICoreObject m_CoreObject;
        private IPropertyAdapter m_NumberofTransTextBoxAdapter;

        #endregion

        #region Constructor
 
        /// <summary>
        /// Class constructor
        /// </summary>
        public NumberOfTransactionTextBoxAdapter(ICoreObject coreObject)
        {
            // Kept so the PropertyValue getter can read the stored count directly from the
            // INumberOfTransaction attribute set.
            m_CoreObject = coreObject;
            System.IServiceProvider sP=(System.IServiceProvider)coreObject;
            if(sP!=null)
            {
                IPropertyContainer propertyContainer = sP.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                // There is no null check on the container, so the core object must provide an
                // IPropertyContainer service or this indexer call throws.
                m_AsynCheckBoxAdapter = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IAsyncWrite.AsyncWrite"];
                m_NumberofTransTextBoxAdapter = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.INumberOfTransaction.NumberOfTransaction"];
            }
        }
        #endregion

        public override bool Enable
        {
            get
            {
                // Enabled exactly when the async write value converts to true.
                return System.Convert.ToBoolean(m_AsynCheckBoxAdapter.PropertyValue, CultureInfo.CreateSpecificCulture("en-US"));
            }
        }

        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // The handler is added only if it is not already in the invocation list, so
                // subscribing the same delegate twice keeps one copy.
                if (m_PropertyChanged == null ||
                    m_PropertyChanged.GetInvocationList() == null ||
                    !m_PropertyChanged.GetInvocationList().Contains(value))
                {
                    // The first subscriber hooks this adapter to the checkbox adapter, and later
                    // subscribers reuse that hook.
                    if (m_PropertyChanged == null)
                    {
                        m_AsynCheckBoxAdapter.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>
                            (enableMaxTransactionTextBox_PropertyChanged);
                    }
                    m_PropertyChanged += value;
                }
            }
            remove
            {
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged -= value;
                    // When the last handler goes, the checkbox hook is dropped. A new delegate for
                    // the same method removes it, because delegates compare by target and method.
                    if (m_PropertyChanged == null)
                    {
                        m_AsynCheckBoxAdapter.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>
                            (enableMaxTransactionTextBox_PropertyChanged);
                    }
                }
            }
        }

        void enableMaxTransactionTextBox_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // This argument, not the checkbox's own one, is what this adapter's subscribers
            // receive.
            PropertyAdapterUpdateEventArgs enabledEventArg = new PropertyAdapterUpdateEventArgs(true, false);
            // Turning async write on writes ViewIDs.Ten as the count, and turning it off writes
            // ViewIDs.Zero. Subscribers are then notified with the checkbox as sender.
            if (System.Convert.ToBoolean(m_AsynCheckBoxAdapter.PropertyValue, CultureInfo.CreateSpecificCulture("en-US")))
            {
                m_NumberofTransTextBoxAdapter.PropertyValue = ViewIDs.Ten;
            }
            else
            {
                m_NumberofTransTextBoxAdapter.PropertyValue = ViewIDs.Zero;
            }
            m_PropertyChanged(sender, enabledEventArg);
        }

        public override string PropertyName
        {
            get
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.INumberOfTransaction.NumberOfTransaction";
            }
        }

        /// <summary>
        /// Gets or sets the value of the numeric up/down box.
        /// </summary>
        public override object PropertyValue
        {
            get
            {
                // While async write is off the displayed count is ViewIDs.Zero, whatever is
                // stored.
                if (!System.Convert.ToBoolean(m_AsynCheckBoxAdapter.PropertyValue, CultureInfo.CreateSpecificCulture("en-US")))
                {
                    return ViewIDs.Zero;
                }
                // With async write on, the stored count is clamped. A count at or below
                // ViewIDs.Zero shows ViewIDs.One, one above ViewIDs.Forty shows ViewIDs.Forty, and
                // anything between shows as stored. The attribute set is fetched again for each
                // comparison.
                if ((m_CoreObject.GetAttributeSet(typeof(INumberOfTransaction), false) as
                    INumberOfTransaction).NumberOfTransaction <= ViewIDs.Zero)
                    {
                        return ViewIDs.One;
                    }

                    else if ((m_CoreObject.GetAttributeSet(typeof(INumberOfTransaction), false) as
                    INumberOfTransaction).NumberOfTransaction > ViewIDs.Forty)
                    {
                        return ViewIDs.Forty;
                    }

                    else
                    {
                        return (m_CoreObject.GetAttributeSet(typeof(INumberOfTransaction), false)
                            as  INumberOfTransaction).NumberOfTransaction;
                    }
                
            }
            set
            {

            }
        }

        public override bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            try
            {
                // Null or empty input skips the checks and falls through to return true.
                if (inputValue != null && !string.IsNullOrEmpty(Convert.ToString(inputValue, CultureInfo.CreateSpecificCulture("en-US"))))
                {
                    short result = 0;
                    // Fails when the text is not a valid Int16 (for example letters, or a number
                    // beyond the short range). It also fails when the number is not above
                    // ViewIDs.Zero or is greater than ViewIDs.Forty.
                    if (!(Int16.TryParse(Convert.ToString(inputValue, CultureInfo.CreateSpecificCulture("en-US")), out result)) || (result <= ViewIDs.Zero) || (result > ViewIDs.Forty))
                    {
                        errorInfo.ErrorState = ErrorState.Error;
                        errorInfo.ErrorDescription = Common.Resources.COM_ConsumerNumberofTransErrInfoResX;
                        return false;
                    }
                    errorInfo.ErrorState = ErrorState.NoError;
                    return true;
                }
            }
            catch (System.FormatException)
            {
                errorInfo.ErrorState = ErrorState.NoError;
            }
            catch (System.OverflowException)
            {
                errorInfo.ErrorState = ErrorState.NoError;
            }
            // Reached for null or empty input and after either caught exception, all of which
            // count as valid.
            return true;
        }
    }
}
