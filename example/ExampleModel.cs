using System.Collections.Generic;
using System.Xml;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.Common;

namespace OPCDataAccess.Example
{
    /// <summary>
    /// The object tree of one OPC DataAccess link: the link object with its Provider and Consumer
    /// links, the provider settings, and the connections folder with one provider and one
    /// consumer connection.
    /// </summary>
    public class ExampleModel
    {
        #region Constants

        private const string ModelData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.";

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the tree from the plug-in's registration.
        /// </summary>
        public ExampleModel(Registration registration)
        {
            Provider = registration.CreateObject(ModelData + "OPCDAProviderData", "OPC DA provider", null);
            Consumer = registration.CreateObject(ModelData + "OPCDAConsumerData", "OPC DA consumer", null);
            Link = registration.CreateObject(ModelData + "LinkData", "OPC DA link", null);
            Link.SetLink(ModelData + "LinkData.Provider", Provider);
            Link.SetLink(ModelData + "LinkData.Consumer", Consumer);
            Settings = registration.CreateObject(ModelData + "OPCDASettingsData", "Provider settings", Link);
            CoreObject connections = registration.CreateObject(ModelData + "ConnectionFolderData", "Connections", Link);
            ProviderConnection = registration.CreateObject(ModelData + "OPCDAProviderConnectionData", "Provider connection", connections);
            ConsumerConnection = registration.CreateObject(ModelData + "OPCDAConsumerConnectionData", "Consumer connection", connections);
        }

        #endregion

        #region Public Methods

        public CoreObject Link { get; private set; }
        public CoreObject Provider { get; private set; }
        public CoreObject Consumer { get; private set; }
        public CoreObject Settings { get; private set; }
        public CoreObject ProviderConnection { get; private set; }
        public CoreObject ConsumerConnection { get; private set; }

        /// <summary>
        /// The five objects that the user can open.
        /// </summary>
        public IList<CoreObject> EditableObjects
        {
            get { return new[] { Provider, Consumer, Settings, ProviderConnection, ConsumerConnection }; }
        }

        /// <summary>
        /// The five objects' XML (OpcdaGetXmls) under one root element.
        /// </summary>
        public XmlDocument Export()
        {
            OpcdaGetXmls getXmls = new OpcdaGetXmls();
            XmlDocument document = new XmlDocument();
            document.AppendChild(document.CreateElement("OPCDataAccess"));
            foreach (XmlNode node in new[]
            {
                getXmls.GetProviderXmlNode(Provider), getXmls.GetConsumerXmlNode(Consumer),
                getXmls.GetProviderSettingsXmlNode(Settings), getXmls.GetProviderConnectionXmlNode(ProviderConnection),
                getXmls.GetConsumerConnectionXmlNode(ConsumerConnection)
            })
            {
                document.DocumentElement.AppendChild(document.ImportNode(node, true));
            }
            return document;
        }

        /// <summary>
        /// Sets the five objects (OpcdaSetXmls) from the nodes of such a document.
        /// </summary>
        public void Import(XmlDocument document)
        {
            OpcdaSetXmls setXmls = new OpcdaSetXmls();
            XmlElement root = document.DocumentElement;
            setXmls.SetProviderCoreObject(Provider, root["Provider"]);
            setXmls.SetConsumerCoreObject(Consumer, root["Consumer"]);
            setXmls.SetProviderSettingsCoreObject(Settings, root["GroupOPCSetting"]);
            setXmls.SetProviderConnectionCoreObject(ProviderConnection, root["DataDescProviderDA"]);
            setXmls.SetConsumerConnectionCoreObject(ConsumerConnection, root["DataDescConsumerDA"]);
        }

        #endregion
    }
}
