// Stand-in for the host engineering framework (Siemens.Automation.ObjectFrame.Meta): the meta model
// that the host reads from a plug-in's registration file: object types with their attribute sets,
// links, DLC factories and command target, and the view starter of each view id.
using System;
using System.Collections.Generic;
using System.Xml;
using Siemens.Automation.ObjectFrame.BusinessLogic;

namespace Siemens.Automation.ObjectFrame.Meta
{
    /// <summary>
    /// A registered object type.
    /// </summary>
    public class ObjectType
    {
        public ObjectType(string name)
        {
            Name = name;
            AttributeSets = new List<Type> { typeof(ICoreAttributes) };
            Links = new List<string>();
            BusinessLogicFactories = new List<Type>();
        }

        public string Name { get; private set; }
        public List<Type> AttributeSets { get; private set; }
        public List<string> Links { get; private set; }
        public List<Type> BusinessLogicFactories { get; private set; }
        public Type CommandTarget { get; set; }
    }

    /// <summary>
    /// A plug-in's registration, read from its XML file.
    /// </summary>
    public class Registration
    {
        #region Member Variables

        private readonly Dictionary<string, ObjectType> m_ObjectTypes = new Dictionary<string, ObjectType>();
        private readonly Dictionary<string, Type> m_ViewStarters = new Dictionary<string, Type>();
        private int m_ServiceCookie;

        #endregion

        #region Public Methods

        /// <summary>
        /// Reads a registration file; every type it names must be loadable.
        /// </summary>
        public static Registration Load(string fileName)
        {
            Registration registration = new Registration();
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            foreach (XmlElement typeElement in document.DocumentElement.SelectNodes("ObjectType"))
            {
                ObjectType objectType = new ObjectType(typeElement.GetAttribute("Name"));
                foreach (XmlElement element in typeElement.ChildNodes)
                {
                    string value = element.GetAttribute(element.Name == "Link" ? "Name" : "Type");
                    switch (element.Name)
                    {
                        case "AttributeSet":
                            objectType.AttributeSets.Add(Type.GetType(value, true));
                            break;
                        case "Link":
                            objectType.Links.Add(value);
                            break;
                        case "BusinessLogic":
                            objectType.BusinessLogicFactories.Add(Type.GetType(value, true));
                            break;
                        case "CommandTarget":
                            objectType.CommandTarget = Type.GetType(value, true);
                            break;
                    }
                }
                registration.m_ObjectTypes[objectType.Name] = objectType;
            }
            foreach (XmlElement viewElement in document.DocumentElement.SelectNodes("View"))
            {
                registration.m_ViewStarters[viewElement.GetAttribute("Id")] = Type.GetType(viewElement.GetAttribute("Starter"), true);
            }
            return registration;
        }

        /// <summary>
        /// The registered type of the name.
        /// </summary>
        public ObjectType GetObjectType(string name)
        {
            return m_ObjectTypes[name];
        }

        /// <summary>
        /// Creates an object of the registered type and runs the type's DLC factories on it, in order.
        /// </summary>
        public CoreObject CreateObject(string typeName, string name, CoreObject parent)
        {
            ObjectType objectType = GetObjectType(typeName);
            CoreObject coreObject = new CoreObject(objectType, parent);
            coreObject.Name = name;
            foreach (Type factoryType in objectType.BusinessLogicFactories)
            {
                IBusinessLogicObjectFactory factory = (IBusinessLogicObjectFactory)Activator.CreateInstance(factoryType);
                factory.CreateBusinessLogicObject(coreObject, ++m_ServiceCookie);
            }
            return coreObject;
        }

        /// <summary>
        /// The view starter type registered for the view id.
        /// </summary>
        public Type GetViewStarter(string viewId)
        {
            return m_ViewStarters[viewId];
        }

        #endregion
    }
}
