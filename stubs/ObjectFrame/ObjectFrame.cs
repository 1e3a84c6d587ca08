// Stand-in for the host engineering framework (Siemens.Automation.ObjectFrame): the contract of
// the core objects of the engineering model.
using System;

namespace Siemens.Automation.ObjectFrame
{
    /// <summary>
    /// An object of the engineering model.
    /// </summary>
    public interface ICoreObject
    {
        object GetAttributeSet(Type attributeSetType);
        object GetAttributeSet(Type attributeSetType, bool createIfMissing);
        ICoreObject GetParent();
        ICoreObject GetLinkedObject(string linkName, GetLinkedObjectsFlags flags);
        IObjectTypeInfo GetObjectType();
    }

    /// <summary>
    /// The type of a core object.
    /// </summary>
    public interface IObjectTypeInfo
    {
        bool IsTypeOf(string typeFullName);
    }

    /// <summary>
    /// The attributes that every core object has.
    /// </summary>
    public interface ICoreAttributes
    {
        string Name { get; set; }
    }

    /// <summary>
    /// How a linked object is searched.
    /// </summary>
    [Flags]
    public enum GetLinkedObjectsFlags
    {
        FilterOfKeyProperty = 1,
        FilterOfLinkType = 2,
        SearchReferenceRecursive = 4,
        GetTargetLinkedObject = 8,
        InChildHierarchy = 16,
        InParentHierarchy = 32,
        UseActualState = 64,
        ToTargetObject = 128,
        FromSourceObject = 256
    }
}

namespace Siemens.Automation.ObjectFrame.Events
{
    /// <summary>
    /// Events of a core object.
    /// </summary>
    public interface ICoreObjectEvents
    {
        event ObjectChangedEventHandler ObjectChangedEvent;
    }

    /// <summary>
    /// Handler of a change of a core object's attribute.
    /// </summary>
    public delegate void ObjectChangedEventHandler(object sender, ObjectChangedEventArgs e);

    /// <summary>
    /// Which attribute of a core object changed.
    /// </summary>
    public class ObjectChangedEventArgs : EventArgs
    {
        public ObjectChangedEventArgs(string attributeFullName)
        {
            AttributeFullName = attributeFullName;
        }

        public string AttributeFullName { get; private set; }
    }
}
