/*
 * Holds the element names used in the XML configuration of OPC DA providers and consumers, grouped
 * into provider, consumer and shared server and item settings. Four constants are public and the
 * rest internal, and the private constructor keeps the class from being instantiated.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess
{
    /// <summary>
    /// this class represents node name constants
    /// </summary>
    public class XMLNodes
    {
        internal const string Provider = "Provider";
        /// <summary>
        /// Unlike the single-word element names, Sitbpopc and Sitbcopc hold dotted two-part
        /// strings.
        /// </summary>
        internal const string Sitbpopc = "SITBPOPC.IDBProvider";
        internal const string ConfigOpcP = "ConfigOPCP";
        public const string ConfigProviderDa = "ConfigProviderDA";

        internal const string Consumer = "Consumer";
        internal const string ProgId = "ProgID";
        internal const string Sitbcopc = "SITBCOPC.IDBConsumer";
        internal const string Name = "Name";
        internal const string ConfigOpcC = "ConfigOPCC";
        public const string ConfigConsumerDa = "ConfigConsumerDA";

        /// <summary>
        /// The constant is named OpcDa, but its value is "OPCServer".
        /// </summary>
        internal const string OpcDa = "OPCServer";
        internal const string NodeName = "NodeName";
        internal const string ClsId = "CLSID";
        internal const string ItemId = "ItemID";
        internal const string DataType = "DataType";
        internal const string NumberTransaction = "NumberTransaction";
        public const string GroupOpcSetting = "GroupOPCSetting";
        internal const string UpdateTime = "UpdateTime";
        internal const string DeadBand = "DeadBand";
        internal const string DataChangeType = "DataChangeType";
        internal const string TriggerItemId = "TriggerItemID";
        internal const string TriggerType = "TriggerType";
        internal const string TriggerValue = "TriggerValue";
        internal const string TriggerConfirmation = "TriggerConfirmation";

        internal const string TransactionItem = "TransactionItem";

        /// <summary>
        /// The provider description name is internal and the consumer one is public.
        /// </summary>
        internal const string DataDescProviderDa = "DataDescProviderDA";
        public const string DataDescConsumerDa = "DataDescConsumerDA";

        private XMLNodes()
        {
        }
    }
}
