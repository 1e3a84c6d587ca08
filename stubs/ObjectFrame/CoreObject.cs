// Stand-in for the host engineering framework: a core object of the engineering model. It holds
// its attribute values by full name ("<attribute set interface full name>.<property>"), its
// parent, children and links, and the property container with the attached business logic.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Automation.ObjectFrame.Meta;

namespace Siemens.Automation.ObjectFrame
{
    /// <summary>
    /// An object of the engineering model.
    /// </summary>
    public class CoreObject : ICoreObject, IServiceProvider, IBusinessLogicConnector, ICoreObjectEvents, IObjectTypeInfo
    {
        #region Member Variables

        private readonly ObjectType m_ObjectType;
        private readonly CoreObject m_Parent;
        private readonly Dictionary<string, CoreObject> m_Links = new Dictionary<string, CoreObject>();
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();
        private readonly Dictionary<Type, object> m_AttributeSets = new Dictionary<Type, object>();
        private readonly PropertyContainer m_PropertyContainer;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an object of the type under the parent, with every attribute at its default.
        /// </summary>
        internal CoreObject(ObjectType objectType, CoreObject parent)
        {
            m_ObjectType = objectType;
            m_Parent = parent;
            m_PropertyContainer = new PropertyContainer(this);
            foreach (Type attributeSet in objectType.AttributeSets)
            {
                foreach (System.Reflection.PropertyInfo property in attributeSet.GetProperties())
                {
                    string fullName = attributeSet.FullName + "." + property.Name;
                    m_Values[fullName] = ConvertTo(property.PropertyType, null);
                    m_PropertyContainer.AddAttribute(fullName, property.PropertyType);
                }
            }
        }

        #endregion

        #region Public Methods

        public event ObjectChangedEventHandler ObjectChangedEvent;

        /// <summary>
        /// The object's name (ICoreAttributes.Name).
        /// </summary>
        public string Name
        {
            get { return (string)GetValue(typeof(ICoreAttributes).FullName + ".Name"); }
            set { SetValue(typeof(ICoreAttributes).FullName + ".Name", value); }
        }

        public ObjectType ObjectType
        {
            get { return m_ObjectType; }
        }

        public object GetAttributeSet(Type attributeSetType)
        {
            return GetAttributeSet(attributeSetType, false);
        }

        public object GetAttributeSet(Type attributeSetType, bool createIfMissing)
        {
            object attributeSet;
            if (!m_AttributeSets.TryGetValue(attributeSetType, out attributeSet) && m_ObjectType.AttributeSets.Contains(attributeSetType))
            {
                attributeSet = new AttributeSetProxy(attributeSetType, this).GetTransparentProxy();
                m_AttributeSets[attributeSetType] = attributeSet;
            }
            return attributeSet;
        }

        public ICoreObject GetParent()
        {
            return m_Parent;
        }

        public ICoreObject GetLinkedObject(string linkName, GetLinkedObjectsFlags flags)
        {
            CoreObject target;
            return m_Links.TryGetValue(linkName, out target) ? target : null;
        }

        /// <summary>
        /// Points the link of the object type at the target.
        /// </summary>
        public void SetLink(string linkName, CoreObject target)
        {
            if (!m_ObjectType.Links.Contains(linkName))
            {
                throw new ArgumentException("The type " + m_ObjectType.Name + " has no link " + linkName, "linkName");
            }
            m_Links[linkName] = target;
        }

        public IObjectTypeInfo GetObjectType()
        {
            return this;
        }

        public bool IsTypeOf(string typeFullName)
        {
            return m_ObjectType.Name == typeFullName;
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IPropertyContainer))
            {
                return m_PropertyContainer;
            }
            return serviceType.IsInstanceOfType(this) ? this : null;
        }

        public void SetBusinessLogic(int serviceCookie, IBusinessLogicObject businessLogic)
        {
            BaseDataLogic<IPropertyContainerForwarder> forwarder = businessLogic as BaseDataLogic<IPropertyContainerForwarder>;
            BaseDataLogic<IPropertyContainerExtender> extender = businessLogic as BaseDataLogic<IPropertyContainerExtender>;
            if (forwarder != null)
            {
                m_PropertyContainer.Forward(forwarder.DataLogic.Adapter);
            }
            else if (extender != null)
            {
                m_PropertyContainer.Extend(extender.DataLogic.Adapter);
            }
        }

        /// <summary>
        /// The value of the attribute.
        /// </summary>
        internal object GetValue(string attributeFullName)
        {
            return m_Values[attributeFullName];
        }

        /// <summary>
        /// Stores the value, converted to the attribute's type; a change raises the attribute
        /// adapter's PropertyChanged and ObjectChangedEvent.
        /// </summary>
        internal void SetValue(string attributeFullName, object value)
        {
            object converted = ConvertTo(m_PropertyContainer.AttributeType(attributeFullName), value);
            if (Equals(m_Values[attributeFullName], converted))
            {
                return;
            }
            m_Values[attributeFullName] = converted;
            m_PropertyContainer.RaiseChanged(attributeFullName);
            if (ObjectChangedEvent != null)
            {
                ObjectChangedEvent(this, new ObjectChangedEventArgs(attributeFullName));
            }
        }

        /// <summary>
        /// Converts a value (often the text of a control) to an attribute's type.
        /// </summary>
        internal static object ConvertTo(Type type, object value)
        {
            CultureInfo culture = CultureInfo.CreateSpecificCulture("en-US");
            if (value == null || type.IsInstanceOfType(value))
            {
                return value ?? (type == typeof(string) ? string.Empty : (type.IsValueType ? Activator.CreateInstance(type) : null));
            }
            if (type.IsEnum)
            {
                return value is string ? Enum.Parse(type, (string)value) : Enum.ToObject(type, value);
            }
            if (value is string && type != typeof(bool) && type.IsPrimitive)
            {
                value = decimal.Parse((string)value, NumberStyles.Number, culture);
            }
            return Convert.ChangeType(value, type, culture);
        }

        #endregion

        #region Attribute Set Proxy

        /// <summary>
        /// Implements an attribute set interface on the object's values.
        /// </summary>
        private class AttributeSetProxy : RealProxy
        {
            private readonly Type m_AttributeSetType;
            private readonly CoreObject m_Owner;

            public AttributeSetProxy(Type attributeSetType, CoreObject owner)
                : base(attributeSetType)
            {
                m_AttributeSetType = attributeSetType;
                m_Owner = owner;
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                string fullName = m_AttributeSetType.FullName + "." + call.MethodName.Substring(4);
                object result = null;
                if (call.MethodName.StartsWith("set_", StringComparison.Ordinal))
                {
                    m_Owner.SetValue(fullName, call.Args[0]);
                }
                else
                {
                    result = m_Owner.GetValue(fullName);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        #endregion
    }
}
