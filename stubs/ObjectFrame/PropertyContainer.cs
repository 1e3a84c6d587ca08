// Stand-in for the host engineering framework: the property container of a core object. It has
// one adapter per attribute; a forwarder replaces the adapter of its attribute, an extender adds
// a new property.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.ObjectFrame
{
    /// <summary>
    /// The adapters of a core object by property full name.
    /// </summary>
    internal class PropertyContainer : IPropertyContainer
    {
        #region Member Variables

        private readonly CoreObject m_Owner;
        private readonly Dictionary<string, AttributeAdapter> m_Attributes = new Dictionary<string, AttributeAdapter>();
        private readonly Dictionary<string, IPropertyAdapter> m_Adapters = new Dictionary<string, IPropertyAdapter>();

        #endregion

        #region Constructors

        internal PropertyContainer(CoreObject owner)
        {
            m_Owner = owner;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The adapter of the property; null for an unknown name.
        /// </summary>
        public IPropertyAdapter this[string propertyFullName]
        {
            get
            {
                IPropertyAdapter adapter;
                return m_Adapters.TryGetValue(propertyFullName, out adapter) ? adapter : null;
            }
        }

        /// <summary>
        /// Adds the adapter of an attribute.
        /// </summary>
        internal void AddAttribute(string fullName, Type type)
        {
            AttributeAdapter adapter = new AttributeAdapter(m_Owner, fullName, type);
            m_Attributes[fullName] = adapter;
            m_Adapters[fullName] = adapter;
        }

        /// <summary>
        /// The type of an attribute.
        /// </summary>
        internal Type AttributeType(string fullName)
        {
            return m_Attributes[fullName].PropertyType;
        }

        /// <summary>
        /// Lets the forwarder's adapter stand for the attribute of its PropertyName.
        /// </summary>
        internal void Forward(IPropertyAdapter forwarder)
        {
            AttributeAdapter attribute;
            m_Attributes.TryGetValue(forwarder.PropertyName, out attribute);
            DefaultAdapter defaultAdapter = forwarder as DefaultAdapter;
            if (defaultAdapter != null)
            {
                defaultAdapter.Bind(attribute);
            }
            m_Adapters[forwarder.PropertyName] = new ForwardedAdapter(attribute, forwarder);
        }

        /// <summary>
        /// Adds the extender's adapter under its PropertyName.
        /// </summary>
        internal void Extend(IPropertyAdapter extender)
        {
            m_Adapters[extender.PropertyName] = new ForwardedAdapter(null, extender);
        }

        /// <summary>
        /// Raises the change of an attribute on its adapter.
        /// </summary>
        internal void RaiseChanged(string fullName)
        {
            m_Attributes[fullName].RaiseChanged();
        }

        #endregion

        #region Adapters

        /// <summary>
        /// Adapter of one attribute of the core object.
        /// </summary>
        private class AttributeAdapter : IPropertyAdapter
        {
            private readonly CoreObject m_Owner;
            private readonly string m_FullName;
            private readonly Type m_Type;

            public AttributeAdapter(CoreObject owner, string fullName, Type type)
            {
                m_Owner = owner;
                m_FullName = fullName;
                m_Type = type;
            }

            public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

            public string PropertyName
            {
                get { return m_FullName; }
            }

            public Type PropertyType
            {
                get { return m_Type; }
            }

            public object PropertyValue
            {
                get { return m_Owner.GetValue(m_FullName); }
                set { m_Owner.SetValue(m_FullName, value); }
            }

            public TypeConverter TypeConverter
            {
                get { return TypeDescriptor.GetConverter(m_Type); }
            }

            public object TypeEditor
            {
                get { return null; }
            }

            public bool Enable
            {
                get { return true; }
            }

            public bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
            {
                try
                {
                    CoreObject.ConvertTo(m_Type, inputValue);
                    errorInfo.ErrorState = ErrorState.NoError;
                    return true;
                }
                catch (Exception exception)
                {
                    errorInfo.ErrorState = ErrorState.Error;
                    errorInfo.ErrorDescription = exception.Message;
                    return false;
                }
            }

            public void RaiseChanged()
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyAdapterUpdateEventArgs(true, false));
                }
            }
        }

        /// <summary>
        /// The adapter that the container hands out for a forwarded or extended property: reads,
        /// state and validation come from the business logic's adapter; a write goes to the
        /// attribute (if there is one) and then to the business logic's adapter.
        /// </summary>
        private class ForwardedAdapter : IPropertyAdapter
        {
            private readonly IPropertyAdapter m_Attribute;
            private readonly IPropertyAdapter m_Logic;
            private EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

            public ForwardedAdapter(IPropertyAdapter attribute, IPropertyAdapter logic)
            {
                m_Attribute = attribute;
                m_Logic = logic;
            }

            public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
            {
                add
                {
                    if (m_PropertyChanged == null)
                    {
                        if (m_Attribute != null)
                        {
                            m_Attribute.PropertyChanged += PassOn;
                        }
                        m_Logic.PropertyChanged += PassOn;
                    }
                    m_PropertyChanged += value;
                }
                remove
                {
                    m_PropertyChanged -= value;
                }
            }

            public string PropertyName
            {
                get { return m_Logic.PropertyName; }
            }

            public object PropertyValue
            {
                get { return m_Logic.PropertyValue; }
                set
                {
                    if (m_Attribute != null)
                    {
                        m_Attribute.PropertyValue = value;
                    }
                    m_Logic.PropertyValue = value;
                }
            }

            public TypeConverter TypeConverter
            {
                get { return m_Logic.TypeConverter; }
            }

            public object TypeEditor
            {
                get { return m_Logic.TypeEditor; }
            }

            public bool Enable
            {
                get { return m_Logic.Enable; }
            }

            public bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
            {
                return m_Logic.ValidateValue(inputValue, typeContext, cultureInfo, errorInfo);
            }

            private void PassOn(object sender, PropertyAdapterUpdateEventArgs e)
            {
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged(this, e);
                }
            }
        }

        #endregion
    }
}
