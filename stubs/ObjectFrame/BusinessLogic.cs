// Stand-in for the host engineering framework (Siemens.Automation.ObjectFrame.BusinessLogic): the
// business logic (DLC) that plug-ins attach to core objects: a forwarder replaces the adapter of
// an attribute, an extender adds a new property.
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.ObjectFrame.BusinessLogic
{
    /// <summary>
    /// A business logic attached to a core object.
    /// </summary>
    public interface IBusinessLogicObject
    {
    }

    /// <summary>
    /// A core object that business logic can be attached to.
    /// </summary>
    public interface IBusinessLogicConnector
    {
        void SetBusinessLogic(int serviceCookie, IBusinessLogicObject businessLogic);
    }

    /// <summary>
    /// A DLC factory, called by the host for each object of the types it is registered for.
    /// </summary>
    public interface IBusinessLogicObjectFactory
    {
        IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie);
    }

    /// <summary>
    /// Base of the DLC factories.
    /// </summary>
    public abstract class AbstractDlc
    {
    }

    /// <summary>
    /// Logic that replaces the adapter of an attribute.
    /// </summary>
    public interface IPropertyContainerForwarder
    {
        IPropertyAdapter Adapter { get; }
    }

    /// <summary>
    /// Logic that adds a property.
    /// </summary>
    public interface IPropertyContainerExtender
    {
        IPropertyAdapter Adapter { get; }
    }

    /// <summary>
    /// Forwards the attribute named by the adapter's PropertyName to the adapter.
    /// </summary>
    public class ForwarderBase : IPropertyContainerForwarder
    {
        public ForwarderBase(IPropertyAdapter adapter)
        {
            Adapter = adapter;
        }

        public IPropertyAdapter Adapter { get; private set; }
    }

    /// <summary>
    /// Adds the adapter under its PropertyName.
    /// </summary>
    public class ExtenderBase : IPropertyContainerExtender
    {
        public ExtenderBase(IPropertyAdapter adapter)
        {
            Adapter = adapter;
        }

        public IPropertyAdapter Adapter { get; private set; }
    }

    /// <summary>
    /// A forwarder or extender bound to its core object.
    /// </summary>
    public class BaseDataLogic<T> : IBusinessLogicObject
    {
        public BaseDataLogic(T dataLogic, ICoreObject coreObject)
        {
            DataLogic = dataLogic;
        }

        public T DataLogic { get; private set; }
    }
}
