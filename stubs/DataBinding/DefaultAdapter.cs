// Stand-in for the host engineering framework: the base of the business-logic adapters that a
// DLC forwards to an attribute (or adds as an extension). Unless overridden, it reads and writes
// the attribute that the property container binds it to.
using System;
using System.ComponentModel;
using System.Globalization;

namespace Siemens.Automation.Basics.DataBinding
{
    /// <summary>
    /// Adapter whose members default to the attribute that it is bound to.
    /// </summary>
    public class DefaultAdapter : IPropertyAdapter, IPropertyValidateValue
    {
        #region Member Variables

        private IPropertyAdapter m_Attribute;

        #endregion

        #region Public Methods

        /// <summary>
        /// Binds the adapter to the attribute adapter that it forwards (null for an extension).
        /// </summary>
        internal void Bind(IPropertyAdapter attribute)
        {
            m_Attribute = attribute;
        }

        public virtual string PropertyName
        {
            get { return m_Attribute == null ? null : m_Attribute.PropertyName; }
        }

        public virtual Type PropertyType { get; }

        public virtual object PropertyValue
        {
            get { return m_Attribute == null ? null : m_Attribute.PropertyValue; }
            set
            {
                if (m_Attribute != null)
                {
                    m_Attribute.PropertyValue = value;
                }
            }
        }

        public virtual TypeConverter TypeConverter
        {
            get { return m_Attribute == null ? null : m_Attribute.TypeConverter; }
        }

        public virtual object TypeEditor
        {
            get { return null; }
        }

        public virtual bool Enable
        {
            get { return true; }
        }

        public virtual bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            return m_Attribute == null || m_Attribute.ValidateValue(inputValue, typeContext, cultureInfo, errorInfo);
        }

        /// <summary>
        /// Raised by subclasses; the property container also passes on the attribute's changes.
        /// </summary>
        public virtual event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        #endregion
    }
}
