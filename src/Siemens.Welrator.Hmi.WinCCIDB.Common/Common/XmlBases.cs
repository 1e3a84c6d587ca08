/*
 * Declares the two halves of a plug-in's XML exchange, one abstract method per object kind.
 * BaseGetXmls turns each of five objects (provider, consumer, provider settings, provider
 * connection and consumer connection) into an XML node. BaseSetXmls writes such a node back into
 * the matching object.
 */
using System.Xml.XPath;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Exports a plug-in's objects as XML nodes.
    /// </summary>
    public abstract class BaseGetXmls
    {
        /// <summary>
        /// Each method takes one object and returns its node as IXPathNavigable, which
        /// ExampleModel.Export copies into its own document with ImportNode.
        /// </summary>
        public abstract IXPathNavigable GetProviderXmlNode(ICoreObject providerCoreObject);
        public abstract IXPathNavigable GetConsumerXmlNode(ICoreObject consumerCoreObject);
        public abstract IXPathNavigable GetProviderSettingsXmlNode(ICoreObject settingsCoreObject);
        public abstract IXPathNavigable GetProviderConnectionXmlNode(ICoreObject providerConnectionCoreObject);
        public abstract IXPathNavigable GetConsumerConnectionXmlNode(ICoreObject consumerConnectionCoreObject);
    }

    /// <summary>
    /// Imports a plug-in's objects from XML nodes.
    /// </summary>
    public abstract class BaseSetXmls
    {
        /// <summary>
        /// ExampleModel.Import calls all five methods in this order and does not read their bool
        /// results.
        /// </summary>
        public abstract bool SetProviderCoreObject(ICoreObject providerCoreObject, IXPathNavigable providerXmlNode);
        public abstract bool SetConsumerCoreObject(ICoreObject consumerCoreObject, IXPathNavigable consumerXmlNode);
        public abstract bool SetProviderSettingsCoreObject(ICoreObject settingsCoreObject, IXPathNavigable settingsXmlNode);
        public abstract bool SetProviderConnectionCoreObject(ICoreObject providerConnectionCoreObject, IXPathNavigable providerConnectionXmlNode);
        public abstract bool SetConsumerConnectionCoreObject(ICoreObject consumerConnectionCoreObject, IXPathNavigable consumerConnectionXmlNode);
    }
}
