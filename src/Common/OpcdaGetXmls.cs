/*
 * Turns OPC data access configuration objects into small XML fragments, one each for a provider, a
 * consumer, a provider settings group, and a provider or consumer connection. Each method checks
 * its argument for null and creates a fresh XmlDocument. It then reads typed attribute sets from
 * the ICoreObject with GetAttributeSet and writes each value as element text with en-US
 * formatting, so numbers do not follow the thread culture. Finally it appends the root element and
 * returns the document element. Data type names, and the settings' trigger type, become integers
 * through the shared ServerConnectionManager singleton. The settings and connection methods turn
 * any failure into IdbcsException, while the provider and consumer methods let exceptions reach
 * the caller.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using System.Globalization;


namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.Common
{
    /// <summary>
    /// Builds the XML definitions for OPC data access providers, consumers, settings and connections.
    /// </summary>
    public class OpcdaGetXmls : BaseGetXmls
    {
        /// <summary>
        /// The connection methods add this to the integer from DataTypeInteger when the object's
        /// IArrayType flag is true. For example, a mapped type integer of 5 is written as 8197. No
        /// other method uses it.
        /// </summary>
        private const int m_ArrayDataTypeValue = 0x2000; //8192
        #region Constructors

        /// <summary>Creates a new instance.</summary>
        public OpcdaGetXmls()
        {
        }

        #endregion

        #region IGetXmls メンバ

        /// <summary>
        /// Method for GetProviderXmlNode
        /// </summary>
        /// 
        /// <exception cref="System.ArgumentNullException">
        /// cref="System.ArgumentNullException"/>
        /// </exception>
        public override IXPathNavigable GetProviderXmlNode(ICoreObject providerCoreObject)
        {
            // This check runs before any XML is built, so a null argument gives
            // ArgumentNullException naming the parameter.
            if (providerCoreObject == null)
            {
                throw new ArgumentNullException("providerCoreObject");
            }

            // Each call builds its own XmlDocument, so the node returned here is never shared with
            // another call's result.
            XmlDocument doc = new XmlDocument();
            XmlElement elmProvider = doc.CreateElement("Provider");

            #region Set DA Provider definition

            // ProgID and Name are fixed constants on the root element. Only the child elements
            // depend on the core object.
            elmProvider.SetAttribute("ProgID", "SITBPOPC.IDBProvider");
            elmProvider.SetAttribute("Name", "ConfigOPCP");
            XmlElement elmConfigProviderDA = doc.CreateElement("ConfigProviderDA");
            // OPCServer, NodeName and CLSID all come from the IOPCServerData attribute set, which
            // is fetched again for each value. This method has no try block, so any exception from
            // these reads reaches the caller unchanged.
            XmlElement elmOPCServer = doc.CreateElement("OPCServer");
            //get OPC Server value from Provider OPCServerData attribute
            elmOPCServer.InnerText = System.Convert.ToString(
                (providerCoreObject.GetAttributeSet(typeof(IOPCServerData), false) as IOPCServerData).OPCServer,
                CultureInfo.CreateSpecificCulture("en-US"));

            XmlElement elmNodeName = doc.CreateElement("NodeName");
            //get Node Name value from Provider OPCServerData attribute
            elmNodeName.InnerText = System.Convert.ToString(
                (providerCoreObject.GetAttributeSet(typeof(IOPCServerData), false) as IOPCServerData).NodeName,
                CultureInfo.CreateSpecificCulture("en-US"));

            XmlElement elmCLSID = doc.CreateElement("CLSID");
            //get CLSID value from Provider OPCServerData attribute
            elmCLSID.InnerText = System.Convert.ToString(
                (providerCoreObject.GetAttributeSet(typeof(IOPCServerData), false) as IOPCServerData).CLSID,
                CultureInfo.CreateSpecificCulture("en-US"));

            // Children appear in the output in append order: OPCServer, NodeName, CLSID.
            elmConfigProviderDA.AppendChild(elmOPCServer);
            elmConfigProviderDA.AppendChild(elmNodeName);
            elmConfigProviderDA.AppendChild(elmCLSID);
            elmProvider.AppendChild(elmConfigProviderDA);

            #endregion

            // An element created by the document belongs to no tree until it is appended.
            // Appending it here makes it the document element that the next line returns.
            doc.AppendChild(elmProvider);

            return doc.DocumentElement;
        }

        /// <summary>
        /// Method for GetConsumerXmlNode
        /// </summary> 
        /// 
        /// <exception cref="System.ArgumentNullException">
        /// cref="System.ArgumentNullException"/>
        /// </exception>
        public override IXPathNavigable GetConsumerXmlNode(ICoreObject consumerCoreObject)
        {
            // Checked before anything is read, so a null argument gives ArgumentNullException
            // rather than a failure while reading attributes.
            if (consumerCoreObject == null)
            {
                throw new ArgumentNullException("consumerCoreObject");
            }

            XmlDocument doc = new XmlDocument();
            XmlElement elmConsumer = doc.CreateElement("Consumer");

            #region Set DA Consumer definition

            // The consumer uses its own fixed ProgID and Name, different from the provider's.
            elmConsumer.SetAttribute("ProgID", "SITBCOPC.IDBConsumer");
            elmConsumer.SetAttribute("Name", "ConfigOPCC");
            XmlElement elmConfigConsumerDA = doc.CreateElement("ConfigConsumerDA");
            // The server values are read with the GetAttributeSet overload that takes only the
            // type. The provider method passes false as a second argument.
            XmlElement elmOPCServer = doc.CreateElement("OPCServer");
            //get OPC Server value from Consumer OPCServerData attribute
            elmOPCServer.InnerText = System.Convert.ToString((consumerCoreObject.GetAttributeSet(typeof(IOPCServerData)) as IOPCServerData).OPCServer,
                CultureInfo.CreateSpecificCulture("en-US"));

            XmlElement elmNodeName = doc.CreateElement("NodeName");
            //get Node Name value from Consumer OPCServerData attribute
            elmNodeName.InnerText = System.Convert.ToString((consumerCoreObject.GetAttributeSet(typeof(IOPCServerData)) as IOPCServerData).NodeName,
                CultureInfo.CreateSpecificCulture("en-US"));

            XmlElement elmCLSID = doc.CreateElement("CLSID");
            //get CLSID value from Consumer OPCServerData attribute
            elmCLSID.InnerText = System.Convert.ToString((consumerCoreObject.GetAttributeSet(typeof(IOPCServerData)) as IOPCServerData).CLSID,
                CultureInfo.CreateSpecificCulture("en-US"));

            // ItemID comes from its own IItemID attribute set, not from IOPCServerData.
            XmlElement elmItemID = doc.CreateElement("ItemID");
            //get Item ID value from Consumer ItemID attribute
            elmItemID.InnerText = System.Convert.ToString((consumerCoreObject.GetAttributeSet(typeof(IItemID), false) as IItemID).ItemID,
                                                          CultureInfo.CreateSpecificCulture("en-US"));
            XmlElement elmDataType = doc.CreateElement("DataType");
            // The singleton maps the stored data type name to an integer, and that integer, not
            // the name, becomes the DataType text. The connection methods use the same mapping.
            ServerConnectionManager serverConnectionManager = ServerConnectionManager.SingletonInstance;
            string strOpcDataType = (consumerCoreObject.GetAttributeSet(typeof(IDataType), false) as IDataType).DataType;
            //Get data type integer value
            elmDataType.InnerText = System.Convert.ToString(serverConnectionManager.DataTypeInteger(strOpcDataType),
                CultureInfo.CreateSpecificCulture("en-US"));

            // NumberTransaction is taken from the INumberOfTransaction attribute set.
            XmlElement elmNumberTransaction = doc.CreateElement("NumberTransaction");
            //get Number Transaction value from Consumer NumberOfTransaction attribute
            elmNumberTransaction.InnerText = System.Convert.ToString(
                (consumerCoreObject.GetAttributeSet(typeof(INumberOfTransaction), false) as INumberOfTransaction).NumberOfTransaction,
                CultureInfo.CreateSpecificCulture("en-US"));

            // Append order differs from creation order. CLSID is created third but appended last,
            // so the output reads OPCServer, NodeName, ItemID, DataType, NumberTransaction, CLSID.
            elmConfigConsumerDA.AppendChild(elmOPCServer);
            elmConfigConsumerDA.AppendChild(elmNodeName);
            elmConfigConsumerDA.AppendChild(elmItemID);
            elmConfigConsumerDA.AppendChild(elmDataType);
            elmConfigConsumerDA.AppendChild(elmNumberTransaction);
            elmConfigConsumerDA.AppendChild(elmCLSID);
            elmConsumer.AppendChild(elmConfigConsumerDA);

            #endregion

            doc.AppendChild(elmConsumer);

            return doc.DocumentElement;
        }

        /// <summary>
        /// Method for GetProviderSettingsXmlNode
        /// </summary>
        /// <param name="settingsCoreObject">settingsCoreObject</param>
        /// <returns>IXPathNavigable</returns>
        /// <exception cref="ArgumentNullException">
        /// cref="System.ArgumentNullException"/>
        /// </exception>
        public override IXPathNavigable GetProviderSettingsXmlNode(ICoreObject settingsCoreObject)
        {
            // This check sits outside the try block, so a null argument surfaces as
            // ArgumentNullException and not as IdbcsException.
            if (settingsCoreObject == null)
            {
                throw new ArgumentNullException("settingsCoreObject");
            }

            // All attribute reads and XML building run inside this try, and the catch below
            // replaces any failure with a new IdbcsException.
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement elmGroupOpcSetting = doc.CreateElement("GroupOPCSetting");
                ServerConnectionManager serverConnectionManager = ServerConnectionManager.SingletonInstance;

            #region Set DA Provider Settings definition

                ITimeUnit saveOpcTimeUnit = settingsCoreObject.GetAttributeSet(typeof(ITimeUnit), false) as ITimeUnit;
                string strSaveOpcTimeUnit = string.Empty;

                //if ITimeUnit attribute is exist
                if (saveOpcTimeUnit != null)
                {
                    //get time unit data in settings to save
                    strSaveOpcTimeUnit = saveOpcTimeUnit.TimeUnit;
                }//end of if (saveOpcTimeUnit != null) 

        #region CR340461

                IUpdateTime saveOpcUpdateTime = settingsCoreObject.GetAttributeSet(typeof(IUpdateTime), false) as IUpdateTime;
                // UpdateTime falls back to the text "1000" when the IUpdateTime set is absent or
                // its value is null or empty. Otherwise the stored string is copied as is, without
                // parsing or reformatting.
                string strSaveOpcUpdateTime = "1000";
                if (saveOpcUpdateTime != null && !string.IsNullOrEmpty(saveOpcUpdateTime.UpdateTime))
                {
                    strSaveOpcUpdateTime = saveOpcUpdateTime.UpdateTime;
                }//end of if (saveOpcUpdateTime != null)
                XmlElement elmUpdateTime = doc.CreateElement("UpdateTime");
                elmUpdateTime.InnerText = strSaveOpcUpdateTime;

                // DeadBand, DataChangeType, TriggerType and TransactionItem all come from
                // IOPCAndOPCXMLSettingsData, fetched again for each value.
                XmlElement elmDeadBand = doc.CreateElement("DeadBand");
                elmDeadBand.InnerText = System.Convert.ToString(
                    (settingsCoreObject.GetAttributeSet(typeof(IOPCAndOPCXMLSettingsData), false) as IOPCAndOPCXMLSettingsData).DeadBand,
                    CultureInfo.CreateSpecificCulture("en-US"));

        #endregion

                XmlElement elmDataChangeType = doc.CreateElement("DataChangeType");
                // DataTransferOptions is cast to int before conversion, so the element holds its
                // numeric value.
                elmDataChangeType.InnerText = System.Convert.ToString(
                    (int)(settingsCoreObject.GetAttributeSet(typeof(IOPCAndOPCXMLSettingsData), false) as IOPCAndOPCXMLSettingsData).DataTransferOptions,
                    CultureInfo.CreateSpecificCulture("en-US"));

                // TriggerItemID and TriggerConfirmation both come from the
                // ITriggerItemAndConfirmation attribute set.
                XmlElement elmTriggerItemID = doc.CreateElement("TriggerItemID");
                elmTriggerItemID.InnerText = System.Convert.ToString(
                    (settingsCoreObject.GetAttributeSet(typeof(ITriggerItemAndConfirmation), false) as ITriggerItemAndConfirmation).TriggerItem,
                    CultureInfo.CreateSpecificCulture("en-US"));

                XmlElement elmTriggerType = doc.CreateElement("TriggerType");
                // The trigger type name goes through the same DataTypeInteger mapping as item data
                // types, so it is written as an integer, not as the name.
                string strTriggerType = (settingsCoreObject.GetAttributeSet(typeof(IOPCAndOPCXMLSettingsData), false) as IOPCAndOPCXMLSettingsData).TriggerType;
                elmTriggerType.InnerText = System.Convert.ToString(serverConnectionManager.DataTypeInteger(strTriggerType),
                    CultureInfo.CreateSpecificCulture("en-US"));

                XmlElement elmTriggerValue = doc.CreateElement("TriggerValue");
                // TriggerValue is read from its own ITriggerValue attribute set.
                elmTriggerValue.InnerText = System.Convert.ToString(
                    (settingsCoreObject.GetAttributeSet(typeof(ITriggerValue), false) as ITriggerValue).TriggerValue,
                    CultureInfo.CreateSpecificCulture("en-US"));

                XmlElement elmTriggerConfirmation = doc.CreateElement("TriggerConfirmation");
                elmTriggerConfirmation.InnerText = System.Convert.ToString(
                    (settingsCoreObject.GetAttributeSet(typeof(ITriggerItemAndConfirmation), false) as ITriggerItemAndConfirmation).TriggerConfirmation,
                    CultureInfo.CreateSpecificCulture("en-US"));

                // TransactionItem is filled from the TriggerTransItem property.
                XmlElement elmTransactionItem = doc.CreateElement("TransactionItem");
                elmTransactionItem.InnerText = System.Convert.ToString(
                    (settingsCoreObject.GetAttributeSet(typeof(IOPCAndOPCXMLSettingsData), false) as IOPCAndOPCXMLSettingsData).TriggerTransItem,
                    CultureInfo.CreateSpecificCulture("en-US"));

                // The output order is UpdateTime, DeadBand, DataChangeType, TriggerItemID,
                // TriggerType, TriggerValue, TriggerConfirmation, TransactionItem.
                elmGroupOpcSetting.AppendChild(elmUpdateTime); //CR340461
                elmGroupOpcSetting.AppendChild(elmDeadBand);
                elmGroupOpcSetting.AppendChild(elmDataChangeType);
                elmGroupOpcSetting.AppendChild(elmTriggerItemID);
                elmGroupOpcSetting.AppendChild(elmTriggerType);
                elmGroupOpcSetting.AppendChild(elmTriggerValue);
                elmGroupOpcSetting.AppendChild(elmTriggerConfirmation);
                elmGroupOpcSetting.AppendChild(elmTransactionItem);
                doc.AppendChild(elmGroupOpcSetting);

                #endregion

                return doc.DocumentElement;
            }
            catch
            {
                // This replaces any exception thrown inside the try, such as one from reading an
                // attribute set, with IdbcsException. The exception is created with no arguments,
                // so the caught exception is not handed to it.
                throw new IdbcsException();
            }
        }

        /// <summary>
        /// Gets the connection xml node of provider information according to the provider core object.
        /// </summary> 
        /// <param name="providerConnectionCoreObject">The provider connection core object</param>
        /// <returns>The xml node containing the information provider</returns>
        public override IXPathNavigable GetProviderConnectionXmlNode(ICoreObject providerConnectionCoreObject)
        {
            // This check sits outside the try block, so a null argument gives
            // ArgumentNullException rather than IdbcsException.
            if (providerConnectionCoreObject == null)
            {
                throw new ArgumentNullException("providerConnectionCoreObject");
            }

            try
            {
                XmlDocument doc = new XmlDocument();
                // The root DataDescProviderDA gets exactly two children, ItemID and DataType.
                XmlElement elmDataDescProviderDA = doc.CreateElement("DataDescProviderDA");

            #region Set Connection status informaion definition

                XmlElement elmItemID = doc.CreateElement("ItemID");
                elmItemID.InnerText = System.Convert.ToString(
                    (providerConnectionCoreObject.GetAttributeSet(typeof(IItemID), false) as IItemID).ItemID,
                    CultureInfo.CreateSpecificCulture("en-US"));

                XmlElement elmDataType = doc.CreateElement("DataType");
                ServerConnectionManager serverConnectionManager = ServerConnectionManager.SingletonInstance;
                string strOpcDataType = (providerConnectionCoreObject.GetAttributeSet(typeof(IDataType), false) as IDataType).DataType;
                // The IArrayType flag decides the DataType text. When true, m_ArrayDataTypeValue
                // is added to the mapped integer. When false, the mapped integer is written
                // unchanged.
                if ((providerConnectionCoreObject.GetAttributeSet(typeof(IArrayType), false) as IArrayType).ArrayType)
                {
                    elmDataType.InnerText = System.Convert.ToString(serverConnectionManager.DataTypeInteger(strOpcDataType) +
                                                                    m_ArrayDataTypeValue,
                                                                    CultureInfo.CreateSpecificCulture("en-US"));
                }
                else
                {
                    elmDataType.InnerText = System.Convert.ToString(serverConnectionManager.DataTypeInteger(strOpcDataType),
                                                                    CultureInfo.CreateSpecificCulture("en-US"));
                }
                // ItemID is appended before DataType, which fixes their order in the output.
                elmDataDescProviderDA.AppendChild(elmItemID);
                elmDataDescProviderDA.AppendChild(elmDataType);
                doc.AppendChild(elmDataDescProviderDA);

            #endregion

                return doc.DocumentElement;
            }
            catch
            {
                // Any failure in the try, including an attribute read or the type mapping,
                // surfaces as a new IdbcsException.
                throw new IdbcsException();
            }
        }

        /// <summary>
        /// Gets the connection xml node of consumer information according to the consumer core object.
        /// </summary> 
        /// <param name="consumerConnectionCoreObject">The consumer connection core object</param>
        /// <returns>The xml node containing the information consumer</returns>
        public override IXPathNavigable GetConsumerConnectionXmlNode(ICoreObject consumerConnectionCoreObject)
        {
            // This check sits outside the try block, so a null argument gives
            // ArgumentNullException and not IdbcsException.
            if (consumerConnectionCoreObject == null)
            {
                throw new ArgumentNullException("consumerConnectionCoreObject");
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                // The consumer connection fragment mirrors the provider connection one. Only the
                // root element name DataDescConsumerDA differs.
                XmlElement elmDataDescConsumerDA = doc.CreateElement("DataDescConsumerDA");

            #region Set Connection status informaion definition

                XmlElement elmItemID = doc.CreateElement("ItemID");
                elmItemID.InnerText = System.Convert.ToString(
                    (consumerConnectionCoreObject.GetAttributeSet(typeof(IItemID), false) as IItemID).ItemID,
                    CultureInfo.CreateSpecificCulture("en-US"));

                XmlElement elmDataType = doc.CreateElement("DataType");
                ServerConnectionManager serverConnectionManager = ServerConnectionManager.SingletonInstance;
                string strOpcDataType = (consumerConnectionCoreObject.GetAttributeSet(typeof(IDataType), false) as IDataType).DataType;
                // With the array flag set, the mapped integer is offset by 0x2000, just as in the
                // provider connection method. Otherwise it is written as is.
                if ((consumerConnectionCoreObject.GetAttributeSet(typeof(IArrayType), false) as IArrayType).ArrayType)
                {
                    elmDataType.InnerText = System.Convert.ToString(serverConnectionManager.DataTypeInteger(strOpcDataType) + m_ArrayDataTypeValue,
                        CultureInfo.CreateSpecificCulture("en-US"));
                }
                else
                {
                    elmDataType.InnerText = System.Convert.ToString(serverConnectionManager.DataTypeInteger(strOpcDataType),
                        CultureInfo.CreateSpecificCulture("en-US"));
                }
                // Children are appended as ItemID then DataType, matching the provider connection
                // layout.
                elmDataDescConsumerDA.AppendChild(elmItemID);
                elmDataDescConsumerDA.AppendChild(elmDataType);
                doc.AppendChild(elmDataDescConsumerDA);

            #endregion

                return doc.DocumentElement;
            }
            catch
            {
                // Every failure inside the try becomes a new IdbcsException built without
                // arguments.
                throw new IdbcsException();
            }
        }
        #endregion
    }
}
