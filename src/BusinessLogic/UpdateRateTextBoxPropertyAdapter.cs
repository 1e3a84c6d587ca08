using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic 
{
	/// <summary>
	/// This class is used to evaluate the numeric input value of the updation rate property.
	/// </summary>
    internal class UpdateRateTextBoxPropertyAdapter : WrapperAdapter
    {
		#region Member Variables

		// declaration of the time unit adapter
        private IPropertyAdapter m_TimeUnitAdapter;
		
		// declaration of the event to handle the Adapter changes
		private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

		#endregion

		#region Constructors


		/// <summary>
        /// Initializes a new instance of the UpdateRateTextBoxPropertyAdapter class.
        /// UpdateRateTextBoxPropertyAdapter:
        /// </summary>
        /// <param name="timeUnitAdap">timeUnitAdap</param>
        /// <param name="updateTimeAdap">updateTimeAdap</param>
        public UpdateRateTextBoxPropertyAdapter(IPropertyAdapter timeUnitAdap, IPropertyAdapter updateTimeAdap)
			: base(updateTimeAdap)
		{
			// initialize the element 
			m_TimeUnitAdapter = timeUnitAdap;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// This reports the IOPCDataAccessAttributesExt name, not the IUpdateTime name of the
		/// adapter the factory wraps.
		/// </summary>
		public override string PropertyName
		{
			get
			{
				return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCDataAccessAttributesExt.UpdateTime";
			}
		}

		public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
		{
			add
			{
				// Check this adapter active or not by checking dynamically property
				if (ThisAdapter != null && m_PropertyChanged == null)
				{
					// The update time and the time unit both feed the same handler, because the
					// rate is computed from both. They are subscribed only for the first listener.
					ThisAdapter.PropertyChanged += ThisAdapterPropertyChanged;
				}

				// Check the time unit adapter active or not by checking dynamically property
                if (m_TimeUnitAdapter != null && m_PropertyChanged == null)
				{
                    m_TimeUnitAdapter.PropertyChanged += ThisAdapterPropertyChanged;
				}

				// A handler already in the invocation list is skipped, so duplicates never build
				// up.
				if (!(m_PropertyChanged != null && (m_PropertyChanged.GetInvocationList() != null && m_PropertyChanged.GetInvocationList().Contains(value))))
				{
					m_PropertyChanged += value;
				}
			}

			remove
			{
				// The sources are unsubscribed only after the last handler has been removed.
				if (m_PropertyChanged != null)
				{
					m_PropertyChanged -= value;
				}

				// Check the time unit adapter active or not by checking dynamically property
				if (m_TimeUnitAdapter != null && m_PropertyChanged == null)
				{
                    m_TimeUnitAdapter.PropertyChanged -= ThisAdapterPropertyChanged;
				}

				// Check this adapter active or not by checking dynamically property
				if (ThisAdapter != null && m_PropertyChanged == null)
				{
					ThisAdapter.PropertyChanged -= ThisAdapterPropertyChanged;
				}
			}
		}

		public override object PropertyValue
		{
			get
			{
				// calling GetUpdatedRate method
				return CommonHelper.SingletonInstance.GetUpdatedRate(m_TimeUnitAdapter, ThisAdapter, this);
			}

			set
			{
                // calling SetUpdatedRate method
				CommonHelper.SingletonInstance.SetUpdatedRate(m_TimeUnitAdapter, ThisAdapter, value);

				if (null != m_PropertyChanged)
				{
					m_PropertyChanged(this, new PropertyAdapterUpdateEventArgs(true, false));
				}
			}
		}

		public override object GetService(Type serviceType)
		{
			// Requests for IPropertyValidateValue are answered with this adapter, so ValidateValue
			// below acts as the validator. Other services come from the base.
			if (serviceType == typeof(IPropertyValidateValue))
			{
				return this;
			}
		
			return base.GetService(serviceType);
		}

		public override bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
		{
			// The state is reset first so that an error from earlier input cannot fail this one.
			// The helper may then set Error without throwing.
			errorInfo.ErrorState = ErrorState.None;

			try
			{
				// Pass the input value,error informarion and the unit text box property adapter to validate
				CommonHelper.SingletonInstance.ValidateInput(inputValue, errorInfo, m_TimeUnitAdapter);
			}
			catch (IdbcsException)
			{
				// An IdbcsException from the helper becomes an error with a generic message
				// instead of propagating.
				errorInfo.ErrorState = ErrorState.Error;
				errorInfo.ErrorDescription = Resources.COM_Message_ErrorResX;
				return false;
			}

			if (ErrorState.Error == errorInfo.ErrorState)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// this method is invoked when the update time or the time unit adapter changes
		/// and it raises the property changed event of this adapter
		/// </summary>
		/// <param name="sender">the adapter that raised the change</param>
		/// <param name="e">applicable to the base adapter</param>
		protected override void ThisAdapterPropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
		{
			// The sender is kept but the arguments are replaced, so listeners get the same (true,
			// false) update whether the rate or the unit changed.
			m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true, false));
		}

		#endregion
	}
}
