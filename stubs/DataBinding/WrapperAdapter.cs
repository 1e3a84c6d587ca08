// Stand-in for the host engineering framework: an adapter that wraps another adapter and
// passes every member through to it unless a subclass overrides it.
using System;
using System.ComponentModel;
using System.Globalization;

namespace Siemens.Automation.Basics.DataBinding
{
    /// <summary>
    /// Adapter that forwards to the adapter it wraps.
    /// </summary>
    public class WrapperAdapter : IPropertyAdapter, IPropertyValidateValue, IServiceProvider
    {
        #region Member Variables

        private readonly IPropertyAdapter m_ThisAdapter;
        private EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// Wraps the given adapter.
        /// </summary>
        public WrapperAdapter(IPropertyAdapter wrappedAdapter)
        {
            m_ThisAdapter = wrappedAdapter;
        }

        #endregion

        #region Public Methods

        public virtual string PropertyName
        {
            get { return m_ThisAdapter.PropertyName; }
        }

        public virtual Type PropertyType { get; }

        public virtual object PropertyValue
        {
            get { return m_ThisAdapter.PropertyValue; }
            set { m_ThisAdapter.PropertyValue = value; }
        }

        public virtual TypeConverter TypeConverter
        {
            get { return m_ThisAdapter.TypeConverter; }
        }

        public virtual object TypeEditor
        {
            get { return m_ThisAdapter.TypeEditor; }
        }

        public virtual bool Enable
        {
            get { return m_ThisAdapter.Enable; }
        }

        public virtual bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            return m_ThisAdapter.ValidateValue(inputValue, typeContext, cultureInfo, errorInfo);
        }

        public virtual object GetService(Type serviceType)
        {
            return serviceType.IsInstanceOfType(this) ? this : null;
        }

        public virtual event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                if (m_PropertyChanged == null)
                {
                    m_ThisAdapter.PropertyChanged += ThisAdapterPropertyChanged;
                }
                m_PropertyChanged += value;
            }
            remove
            {
                m_PropertyChanged -= value;
                if (m_PropertyChanged == null)
                {
                    m_ThisAdapter.PropertyChanged -= ThisAdapterPropertyChanged;
                }
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The wrapped adapter.
        /// </summary>
        protected IPropertyAdapter ThisAdapter
        {
            get { return m_ThisAdapter; }
        }

        /// <summary>
        /// Passes a change of the wrapped adapter on to this adapter's subscribers.
        /// </summary>
        protected virtual void ThisAdapterPropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            if (m_PropertyChanged != null)
            {
                m_PropertyChanged(this, e);
            }
        }

        #endregion
    }
}
