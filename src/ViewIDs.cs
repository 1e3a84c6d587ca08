/*
 * Holds the string identifiers that the OPC DA views share. Some are full names of the
 * configuration views. Most are property keys written as an interface's full type name, a dot and
 * a property name, which the provider view uses to index an IPropertyContainer and to tag bound
 * controls. The class contains only constants and a private constructor, so its members are read
 * through the type and no instance is ever made.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess
{
    class ViewIDs
    {
        /// <summary>
        /// Identifiers of the configuration views, each the namespace plus a view name; the two
        /// mapping constants hold strings ending in ConnectionView rather than MappingView.
        /// </summary>
        internal const string ProviderView = "Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.ProviderConfigurationView";
        internal const string ConsumerView = "Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.ConsumerConfigurationView";
        internal const string SettingsView = "Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.SettingsView";
        internal const string ProviderConnectionMappingView = "Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.ProviderConnectionView";
        internal const string ConsumerConnectionMappingView = "Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.ConsumerConnectionView";

        /// <summary>
        /// These strings are lookup keys, not display text: for example, the provider view reads
        /// pc[OpcServerName] and sets NodeName as a TextBox Tag, so editing a value changes which
        /// property is looked up.
        /// </summary>
        internal const string NumberofTransaction = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.INumberOfTransaction.NumberOfTransaction";
        internal const string AsyncWrite = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IAsyncWrite.AsyncWrite";
        internal const string DataType = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType";
        /// <summary>
        /// The last segment of a key can differ from the constant's name: OpcServerName ends in
        /// "OPCServer" and ClassId ends in "CLSID".
        /// </summary>
        internal const string OpcServerName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.OPCServer";
        internal const string NodeName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.NodeName";
        internal const string ClassId = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.CLSID";
        internal const string TriggerType = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCAndOPCXMLSettingsData.TriggerType";
        /// <summary>
        /// The constant is singular, but the property segment in the key is "DataTransferOptions".
        /// </summary>
        internal const string DataTransferOption = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCAndOPCXMLSettingsData.DataTransferOptions";
        
        internal const string TimeUnit = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITimeUnit.TimeUnit";
        internal const string TriggerItem = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerItemAndConfirmation.TriggerItem";
        
        internal const string ItemId = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IItemID.ItemID";
        internal const string ArrayType = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IArrayType.ArrayType";
        internal const string Provider = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Provider";
        internal const string Consumer = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Consumer";
        /// <summary>
        /// These two name whole model types with no property segment; the provider view passes
        /// OpcdaConsumerData to IsTypeOf to choose its group box caption.
        /// </summary>
        internal const string OpcdaConsumerData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDAConsumerData";
        internal const string OpcdaProviderConnectionData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDAProviderConnectionData";
        internal const string UpdateTime = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IUpdateTime.UpdateTime";
        internal const string Deadband = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCAndOPCXMLSettingsData.DeadBand";
        internal const string TriggerTransItem = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCAndOPCXMLSettingsData.TriggerTransItem";
        internal const string TriggerValue = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerValue.TriggerValue";
        internal const string TriggerConfirmation = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerItemAndConfirmation.TriggerConfirmation";

        /// <summary>
        /// Each of these three keys is the Ext key followed by "##" and a value name, and
        /// SendChanged matches the part after "##" in SendOnlyChangedValues.
        /// </summary>
        internal const string SendOnlyChangedValues = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCDAAttributesExt.SendingValue##SendChanged";
        internal const string SendAlwaysAllValues = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCDAAttributesExt.SendingValue##SendAlwaysAll";
        internal const string SendValuesAfter = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCDAAttributesExt.SendingValue##SendAfter";
        internal const string Ext = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCDAAttributesExt.SendingValue";
        internal const int Ten = 10;
        internal const int Zero = 0;
        internal const int One = 1;
        internal const int Forty = 40;
        internal const int Sixty = 60;
        internal const int Hundred = 100;
        internal const int Thousand = 1000;
        internal const string SendChanged = "SendChanged";
        /// <summary>
        /// It uses the same property name as UpdateTime but under a different interface, so the two
        /// keys are distinct strings.
        /// </summary>
        internal const string UpdateTimeExt = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCDataAccessAttributesExt.UpdateTime";

        /// <summary>
        /// The private constructor stops the class from being instantiated from outside.
        /// </summary>
        private ViewIDs()
        {
        }
    }
}
