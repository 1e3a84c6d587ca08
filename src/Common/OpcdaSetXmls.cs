/*
 * Copies OPC DataAccess provider, consumer, settings and connection data from XML nodes into the
 * attribute sets of core objects. Each of the five overrides follows the same path: it rejects
 * null arguments, deep-imports the node into a new private XmlDocument, and reads the text of the
 * first element with each tag name. Numeric codes for data types are turned into names by indexing
 * the list from ServerConnectionManager.SingletonInstance.DataTypeList(). Any exception inside the
 * try block is replaced by a new IdbcsException, so callers see either true or that exception.
 */
using System;
using System.Xml.XPath;
using System.Xml;
using System.Globalization;

using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.Common
{
    /// <summary>
    /// OPC DataAccess 
    /// </summary>
    public class OpcdaSetXmls : BaseSetXmls
    {
        /// <summary>
        /// This constant value is set by OPC DA specification when setting the datatype of array in server browser.
        /// The OPC DA specification says
        ///  "When the server is browsed to get data type of VT_ARRAY 
        ///  the data type is obtained by logically ORing with 0x2000"
        /// </summary>
        private const int m_ArrayDataTypeValue = 0x2000;

        /// <summary>
        /// This constant value is used to distinquish array and nonarray datatype. 
        /// </summary>
        private const int m_ArrayLimit = 8000;

        /// <summary>
        /// constructor
        /// </summary>
        public OpcdaSetXmls()
        {
        }

        /// <summary>
        /// Provider configuration set xmlscore object 
        /// </summary>
        /// <param name="providerCoreObject">Provider Core object reference</param>
        /// <param name="providerXmlNode">Provider xml node</param>
        /// <returns>return true or false</returns>
        public override bool SetProviderCoreObject(ICoreObject providerCoreObject,
                                                   IXPathNavigable providerXmlNode)
        {
            // Both arguments are checked before the try block, so a null argument surfaces as
            // ArgumentNullException rather than being wrapped in IdbcsException.
            if (providerXmlNode == null)
            {
                throw new ArgumentNullException("providerXmlNode");
            }

            if (providerCoreObject == null)
            {
                throw new ArgumentNullException("providerCoreObject");
            }

            try
            {
                // ImportNode with deep set to true copies the node and its subtree into this
                // document, and AppendChild makes the copy the document element; a node owned by
                // another document cannot be appended directly. GetElementsByTagName then searches
                // only this copy.
                XmlDocument srcXMLDocumnet = new XmlDocument();
                providerXmlNode = srcXMLDocumnet.ImportNode(providerXmlNode as XmlNode, true);
                srcXMLDocumnet.AppendChild(providerXmlNode as XmlNode);

                // If the core object has no IOPCServerData attribute set, the cast yields null and
                // all three fields are skipped, yet the method still returns true.
                IOPCServerData providerAttribute =
                                providerCoreObject.GetAttributeSet(typeof(IOPCServerData), false) as IOPCServerData;

                if (providerAttribute != null)
                {
                    // The indexer on an XmlNodeList returns null when no element has the tag, so a
                    // missing OPCServer, NodeName or CLSID element throws on InnerText and ends in
                    // IdbcsException.
                    providerAttribute.OPCServer = srcXMLDocumnet.GetElementsByTagName("OPCServer")[0].InnerText;
                    // Convert.ToString on a string returns it unchanged, so NodeName gets the same
                    // text as the consumer method, which assigns it without conversion.
                    providerAttribute.NodeName = Convert.ToString(srcXMLDocumnet.GetElementsByTagName("NodeName")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));
                    providerAttribute.CLSID = srcXMLDocumnet.GetElementsByTagName("CLSID")[0].InnerText;
                }
            }
            catch
            {
                // The bare catch discards the original exception, so the cause of a parse or
                // lookup failure is not carried in the IdbcsException.
                throw new IdbcsException();
            }

            return true;
        }

        /// <summary>
        /// Consumer configuration set xmlscore object 
        /// </summary>
        /// <param name="consumerCoreObject">Consumer Core object</param>
        /// <param name="consumerXmlNode">Consumer xml node</param>
        /// <returns>return true or false</returns>
        public override bool SetConsumerCoreObject(ICoreObject consumerCoreObject,
                                                   IXPathNavigable consumerXmlNode)
        {
            if (consumerXmlNode == null)
            {
                throw new ArgumentNullException("consumerXmlNode");
            }

            if (consumerCoreObject == null)
            {
                throw new ArgumentNullException("consumerCoreObject");
            }

            try
            {
                XmlDocument srcXMLDocumnet = new XmlDocument();
                consumerXmlNode = srcXMLDocumnet.ImportNode(consumerXmlNode as XmlNode, true);
                srcXMLDocumnet.AppendChild(consumerXmlNode as XmlNode);

                IOPCServerData consumerAttribute =
                                consumerCoreObject.GetAttributeSet(typeof(IOPCServerData), false) as IOPCServerData;

                if (consumerAttribute != null)
                {
                    consumerAttribute.OPCServer = srcXMLDocumnet.GetElementsByTagName("OPCServer")[0].InnerText;
                    consumerAttribute.NodeName = srcXMLDocumnet.GetElementsByTagName("NodeName")[0].InnerText;
                    consumerAttribute.CLSID = srcXMLDocumnet.GetElementsByTagName("CLSID")[0].InnerText;
                }

                // Unlike IOPCServerData above, the IItemID, IDataType, IAsyncWrite and
                // INumberOfTransaction attribute sets are used without a null check; if one is
                // absent, the NullReferenceException becomes IdbcsException.
                IItemID idAttributes =
                                consumerCoreObject.GetAttributeSet(typeof(IItemID), false) as IItemID;
                idAttributes.ItemID = srcXMLDocumnet.GetElementsByTagName("ItemID")[0].InnerText;

                //Datatype for Consumer Config
                ServerConnectionManager serverConnectionManager = ServerConnectionManager.SingletonInstance;
                // Parsing with a fixed en-US culture keeps the result independent of the machine's
                // current culture; text that is not an integer throws FormatException and ends in
                // IdbcsException.
                int dataType = Convert.ToInt32(srcXMLDocumnet.GetElementsByTagName("DataType")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));
                // A DataType code of 0 stores an empty string instead of the list entry at index
                // 0. Any other code is used directly as an index, so code 5 stores
                // DataTypeList()[5], and a code outside the list's range throws and ends in
                // IdbcsException.
                if (dataType == 0)
                {
                    IDataType dataTypeAttributes =
                                    consumerCoreObject.GetAttributeSet(typeof(IDataType), false) as IDataType;
                    dataTypeAttributes.DataType = string.Empty;
                }
                else
                {
                    IDataType dataTypeAttributes =
                                    consumerCoreObject.GetAttributeSet(typeof(IDataType), false) as IDataType;
                    dataTypeAttributes.DataType = serverConnectionManager.DataTypeList()[dataType];
                }
                int numberOfTransaction = Convert.ToInt32(srcXMLDocumnet.GetElementsByTagName("NumberTransaction")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));
                
                // AsyncWrite is only ever set to true here; a NumberTransaction of 0 or less
                // leaves the existing AsyncWrite value unchanged rather than clearing it.
                if (numberOfTransaction > 0)
                {
                    IAsyncWrite asyncWriteAttributes =
                                    consumerCoreObject.GetAttributeSet(typeof(IAsyncWrite), false) as IAsyncWrite;
                    asyncWriteAttributes.AsyncWrite = true;
                }

                INumberOfTransaction numberOfTransactionAttribute =
                                consumerCoreObject.GetAttributeSet(typeof(INumberOfTransaction), false) as INumberOfTransaction;
                // The NumberTransaction text is parsed a second time; it yields the same value
                // already held in numberOfTransaction.
                numberOfTransactionAttribute.NumberOfTransaction = Convert.ToInt32(srcXMLDocumnet.GetElementsByTagName("NumberTransaction")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));
            }
            catch
            {
                throw new IdbcsException();
            }
            return true;
        }

        /// <summary>
        /// Provider settingsdata settings value setting
        /// </summary>
        /// <param name="settingsCoreObject">Provider settingsdata core object reference</param>
        /// <param name="settingsXmlNode">Provider settingsdata xml node</param>
        /// <returns>return true or false</returns>
        public override bool SetProviderSettingsCoreObject(ICoreObject settingsCoreObject,
                                                           IXPathNavigable settingsXmlNode)
        {
            // The singleton is fetched before the null checks, so it is obtained even when an
            // argument is null.
            ServerConnectionManager serverConnectionManager = ServerConnectionManager.SingletonInstance;
            if (settingsCoreObject == null)
            {
                throw new ArgumentNullException("settingsCoreObject");
            }

            if (settingsXmlNode == null)
            {
                throw new ArgumentNullException("settingsXmlNode");
            }

            try
            {
                XmlDocument srcXMLDocumnet = new XmlDocument();
                settingsXmlNode = srcXMLDocumnet.ImportNode(settingsXmlNode as XmlNode, true);
                srcXMLDocumnet.AppendChild(settingsXmlNode as XmlNode);

                IOPCAndOPCXMLSettingsData settingsAttribute =
                    settingsCoreObject.GetAttributeSet(typeof(IOPCAndOPCXMLSettingsData), false) as IOPCAndOPCXMLSettingsData;

                ITriggerItemAndConfirmation settingsItemAttribute =
                    settingsCoreObject.GetAttributeSet(typeof(ITriggerItemAndConfirmation), false) as ITriggerItemAndConfirmation;

                IUpdateTime settingsTimeAttribute =
                    settingsCoreObject.GetAttributeSet(typeof(IUpdateTime), false) as IUpdateTime;

                // UpdateTime is stored as raw text without numeric parsing. This assignment and
                // the TriggerValue one below run before the null check on settingsAttribute, so
                // they are applied even when the IOPCAndOPCXMLSettingsData set is missing.
                settingsTimeAttribute.UpdateTime = srcXMLDocumnet.GetElementsByTagName("UpdateTime")[0].InnerText;
                // TriggerType is read as an integer code and later used as an index into the data
                // type list, so TriggerType 3 stores DataTypeList()[3].
                int triggerType = Convert.ToInt32(srcXMLDocumnet.GetElementsByTagName("TriggerType")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));

                ITriggerValue triggerValueAttribute = settingsCoreObject.GetAttributeSet(typeof(ITriggerValue), false) as ITriggerValue;
                triggerValueAttribute.TriggerValue = Convert.ToString(srcXMLDocumnet.GetElementsByTagName("TriggerValue")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));

                // Fields after this point are written only when their attribute set exists; absent
                // sets are skipped silently and the method still returns true.
                if (settingsAttribute != null)
                {
                    settingsAttribute.DeadBand = Convert.ToInt32(srcXMLDocumnet.GetElementsByTagName("DeadBand")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));
                    // DataChangeType is parsed as a 16-bit integer and cast to SendingOptions with
                    // Enum.ToObject, which accepts any numeric value, including ones that match no
                    // named member.
                    settingsAttribute.DataTransferOptions = (SendingOptions)Enum.ToObject(typeof(SendingOptions), Convert.ToInt16(srcXMLDocumnet.GetElementsByTagName("DataChangeType")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US")));
                    // Unlike the consumer DataType, a TriggerType of 0 is not special-cased and
                    // stores the list entry at index 0.
                    settingsAttribute.TriggerType = serverConnectionManager.DataTypeList()[triggerType];
                    settingsAttribute.TriggerTransItem = Convert.ToString(srcXMLDocumnet.GetElementsByTagName("TransactionItem")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));
                }
                // TriggerItemID and TriggerConfirmation belong to a separate attribute set and are
                // written independently of the block above.
                if (settingsItemAttribute != null)
                {
                    settingsItemAttribute.TriggerItem = Convert.ToString(srcXMLDocumnet.GetElementsByTagName("TriggerItemID")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));
                    settingsItemAttribute.TriggerConfirmation = Convert.ToString(srcXMLDocumnet.GetElementsByTagName("TriggerConfirmation")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));
                }
            }
            catch
            {
                throw new IdbcsException();
            }
            return true;
        }

        /// <summary>
        /// Provider connection configuration setting
        /// </summary>
        /// <param name="providerConnectionCoreObject">Provider connection core object reference</param>
        /// <param name="providerConnectionXmlNode">Provider connection xml node</param>
        /// <returns>return true or false</returns>
        public override bool SetProviderConnectionCoreObject(ICoreObject providerConnectionCoreObject,
                                                             IXPathNavigable providerConnectionXmlNode)
        {
            ServerConnectionManager serverConnectionManager = ServerConnectionManager.SingletonInstance;
            if (providerConnectionXmlNode == null)
            {
                throw new ArgumentNullException("providerConnectionXmlNode");
            }

            if (providerConnectionCoreObject == null)
            {
                throw new ArgumentNullException("providerConnectionCoreObject");
            }

            try
            {
                XmlDocument srcXMLDocumnet = new XmlDocument();
                providerConnectionXmlNode = srcXMLDocumnet.ImportNode(providerConnectionXmlNode as XmlNode, true);
                srcXMLDocumnet.AppendChild(providerConnectionXmlNode as XmlNode);

                IItemID connectionItemAttribute =
                                providerConnectionCoreObject.GetAttributeSet(typeof(IItemID), false) as IItemID;

                connectionItemAttribute.ItemID = Convert.ToString(srcXMLDocumnet.GetElementsByTagName("ItemID")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));


                IArrayType connectionType = providerConnectionCoreObject.GetAttributeSet(typeof(IArrayType), false) as IArrayType;
                // The raw DataType may carry the array flag 0x2000, which is 8192 in decimal,
                // added to the base type code.
                int datatype = Convert.ToInt32(srcXMLDocumnet.GetElementsByTagName("DataType")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));

                // The flag is detected by comparing against 8000 rather than by testing the bit.
                // For example, 8194 is above 8000, so 8192 is subtracted to give code 2 and
                // ArrayType becomes true, while 5 stays 5 and ArrayType becomes false. A value of
                // exactly 8000 is treated as a non-array index.
                if (datatype > m_ArrayLimit)
                {
                    // Values from 8001 to 8191 become negative after the subtraction, and the list
                    // lookup below then throws and ends in IdbcsException.
                    datatype -= m_ArrayDataTypeValue;
                    connectionType.ArrayType = true;
                }
                else
                {
                    connectionType.ArrayType = false;
                }

                IDataType connectionDataType =
                                providerConnectionCoreObject.GetAttributeSet(typeof(IDataType), false) as IDataType;
                // ArrayType has already been written before this lookup, so a failing lookup
                // leaves the array flag updated while DataType keeps its old value.
                connectionDataType.DataType = serverConnectionManager.DataTypeList()[datatype];
            }
            catch
            {
                throw new IdbcsException();
            }
            return true;
        }

        /// <summary>
        /// Consumer connection configuration setting
        /// </summary>
        /// <param name="consumerConnectionCoreObject">Consumer connection core object reference</param>
        /// <param name="consumerConnectionXmlNode">xml Node</param>
        /// <returns>return true or false</returns>
        public override bool SetConsumerConnectionCoreObject(ICoreObject consumerConnectionCoreObject,
                                                             IXPathNavigable consumerConnectionXmlNode)
        {
            if (consumerConnectionXmlNode == null)
            {
                throw new ArgumentNullException("consumerConnectionXmlNode");
            }

            if (consumerConnectionCoreObject == null)
            {
                throw new ArgumentNullException("consumerConnectionCoreObject");
            }

            try
            {
                XmlDocument srcXMLDocumnet = new XmlDocument();
                consumerConnectionXmlNode = srcXMLDocumnet.ImportNode(consumerConnectionXmlNode as XmlNode, true);
                srcXMLDocumnet.AppendChild(consumerConnectionXmlNode as XmlNode);

                IItemID connectionItemAttribute =
                                consumerConnectionCoreObject.GetAttributeSet(typeof(IItemID), false) as IItemID;
                connectionItemAttribute.ItemID = Convert.ToString(srcXMLDocumnet.GetElementsByTagName("ItemID")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));


                IArrayType connectionType = consumerConnectionCoreObject.GetAttributeSet(typeof(IArrayType), false) as IArrayType;
                ServerConnectionManager serverConnectionManager = ServerConnectionManager.SingletonInstance;
                // This is the same parsing and array-flag handling as the provider connection
                // method: 8194 becomes data type 2 with ArrayType true.
                int datatype = Convert.ToInt32(srcXMLDocumnet.GetElementsByTagName("DataType")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));

                if (datatype > m_ArrayLimit)
                {
                    datatype -= m_ArrayDataTypeValue;
                    connectionType.ArrayType = true;
                }
                else
                {
                    connectionType.ArrayType = false;
                }

                IDataType connectionDataType =
                                consumerConnectionCoreObject.GetAttributeSet(typeof(IDataType), false) as IDataType;
                // The stripped code is used as a list index with no special case for 0, unlike
                // SetConsumerCoreObject, so code 0 stores the entry at index 0 instead of an empty
                // string.
                connectionDataType.DataType = serverConnectionManager.DataTypeList()[datatype];
            }
            catch
            {
                // As in the other methods, any failure in the try block, including a missing
                // element or a null attribute set, is reported only as IdbcsException.
                throw new IdbcsException();
            }
            return true;

        }
    }
}
