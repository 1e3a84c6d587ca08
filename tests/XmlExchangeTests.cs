/*
 * Checks the XML exchange of the example model. Export writes the attributes of the provider, the
 * consumer, the settings and both connections into one document, with data types and sending
 * options as numeric codes. Import reads such a document back into the five objects. The import
 * test then exports again and compares each top-level element with its imported form, so import
 * followed by export must give the same elements back. A last test calls the connection import
 * helper directly with an element that has no data type.
 */
using System.Xml;
using OPCDataAccess.Example;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.Common;
using Xunit;

namespace OPCDataAccess.Tests
{
    /// <summary>
    /// XML export (OpcdaGetXmls) and import (OpcdaSetXmls) of the five objects.
    /// </summary>
    public class XmlExchangeTests
    {
        /// <summary>
        /// Covers all five objects; the numeric DataType, DataChangeType and TriggerType values are
        /// the codes the import turns into type names and options, as the asserts after import show
        /// (3 reads back as Long, 11 as Boolean).
        /// </summary>
        private const string ImportedXml =
            "<OPCDataAccess>" +
            "<Provider ProgID=\"SITBPOPC.IDBProvider\" Name=\"ConfigOPCP\"><ConfigProviderDA><OPCServer>OPC.SimaticNET</OPCServer><NodeName>localhost</NodeName><CLSID>{B6EACB30-42D5-11D0-9517-0020AFAA4B3C}</CLSID></ConfigProviderDA></Provider>" +
            "<Consumer ProgID=\"SITBCOPC.IDBConsumer\" Name=\"ConfigOPCC\"><ConfigConsumerDA><OPCServer>Matrikon.OPC.Simulation.1</OPCServer><NodeName>PLANT-PC2</NodeName><ItemID>Bucket Brigade.Int4</ItemID><DataType>3</DataType><NumberTransaction>25</NumberTransaction><CLSID>{F8582CF2-88FB-11D0-B850-00C0F0104305}</CLSID></ConfigConsumerDA></Consumer>" +
            "<GroupOPCSetting><UpdateTime>2000</UpdateTime><DeadBand>5</DeadBand><DataChangeType>2</DataChangeType><TriggerItemID>Random.Boolean</TriggerItemID><TriggerType>11</TriggerType><TriggerValue>1</TriggerValue><TriggerConfirmation>0</TriggerConfirmation><TransactionItem>Bucket Brigade.String</TransactionItem></GroupOPCSetting>" +
            "<DataDescProviderDA><ItemID>Random.Real4</ItemID><DataType>8196</DataType></DataDescProviderDA>" +
            "<DataDescConsumerDA><ItemID>Bucket Brigade.UInt2</ItemID><DataType>18</DataType></DataDescConsumerDA>" +
            "</OPCDataAccess>";

        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets a fresh model and
        /// values set in one test do not reach another.
        /// </summary>
        private readonly ExampleModel m_Model = new ExampleModel(Registration.Load(Program.RegistrationFile));

        [Fact]
        public void ExportWritesAttributesWithVartypeCodes()
        {
            ((IItemID)m_Model.ProviderConnection.GetAttributeSet(typeof(IItemID))).ItemID = "Random.Real4";
            ((IDataType)m_Model.ProviderConnection.GetAttributeSet(typeof(IDataType))).DataType = "Float";
            ((IArrayType)m_Model.ProviderConnection.GetAttributeSet(typeof(IArrayType))).ArrayType = true;
            ((IDataType)m_Model.ConsumerConnection.GetAttributeSet(typeof(IDataType))).DataType = "Word";
            ((IOPCAndOPCXMLSettingsData)m_Model.Settings.GetAttributeSet(typeof(IOPCAndOPCXMLSettingsData))).DataTransferOptions = SendingOptions.SendAfter;

            // Float with the array flag set exports as 8196 and Word as 18; the consumer's own
            // data type, left unset here, exports as 0, and the update time keeps its default
            // 1000.
            XmlElement root = m_Model.Export().DocumentElement;

            Assert.Equal("Random.Real4", root["DataDescProviderDA"]["ItemID"].InnerText);
            Assert.Equal("8196", root["DataDescProviderDA"]["DataType"].InnerText);
            Assert.Equal("18", root["DataDescConsumerDA"]["DataType"].InnerText);
            Assert.Equal("1000", root["GroupOPCSetting"]["UpdateTime"].InnerText);
            // SendAfter is written as 2.
            Assert.Equal("2", root["GroupOPCSetting"]["DataChangeType"].InnerText);
            Assert.Equal("0", root["Consumer"]["ConfigConsumerDA"]["DataType"].InnerText);
        }

        [Fact]
        public void ImportSetsObjectsAndExportGivesTheXmlBack()
        {
            XmlDocument imported = new XmlDocument();
            imported.LoadXml(ImportedXml);

            m_Model.Import(imported);

            Assert.Equal("OPC.SimaticNET", ((IOPCServerData)m_Model.Provider.GetAttributeSet(typeof(IOPCServerData))).OPCServer);
            Assert.Equal("Long", ((IDataType)m_Model.Consumer.GetAttributeSet(typeof(IDataType))).DataType);
            // AsyncWrite reads true although the XML has no element for it, only a transaction
            // count of 25.
            Assert.True(((IAsyncWrite)m_Model.Consumer.GetAttributeSet(typeof(IAsyncWrite))).AsyncWrite);
            Assert.Equal(SendingOptions.SendAfter, ((IOPCAndOPCXMLSettingsData)m_Model.Settings.GetAttributeSet(typeof(IOPCAndOPCXMLSettingsData))).DataTransferOptions);
            Assert.Equal("Boolean", ((IOPCAndOPCXMLSettingsData)m_Model.Settings.GetAttributeSet(typeof(IOPCAndOPCXMLSettingsData))).TriggerType);
            // 8196 imports as Float with the array flag set, the reverse of the export test.
            Assert.Equal("Float", ((IDataType)m_Model.ProviderConnection.GetAttributeSet(typeof(IDataType))).DataType);
            Assert.True(((IArrayType)m_Model.ProviderConnection.GetAttributeSet(typeof(IArrayType))).ArrayType);
            XmlElement exported = m_Model.Export().DocumentElement;
            // Each element is compared as whole OuterXml, so child order and text must match
            // exactly.
            foreach (XmlElement node in imported.DocumentElement.ChildNodes)
            {
                Assert.Equal(node.OuterXml, exported[node.Name].OuterXml);
            }
        }

        [Fact]
        public void ImportOfANodeWithoutAnElementRaisesIdbcsException()
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml("<DataDescProviderDA><ItemID>Random.Real4</ItemID></DataDescProviderDA>");

            // The element has an ItemID but no DataType, and the import helper must report that as
            // an IdbcsException.
            Assert.Throws<IdbcsException>(() => new OpcdaSetXmls().SetProviderConnectionCoreObject(m_Model.ProviderConnection, document.DocumentElement));
        }
    }
}
