using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
    /// <summary>
    /// The OPC server that an object connects to.
    /// </summary>
    public interface IOPCServerData
    {
        string OPCServer { get; set; }
        string NodeName { get; set; }
        string CLSID { get; set; }
    }

    /// <summary>
    /// The OPC item of an object.
    /// </summary>
    public interface IItemID
    {
        string ItemID { get; set; }
    }

    /// <summary>
    /// The data type name of an object's item (ServerConnectionManager.DataTypeList()).
    /// </summary>
    public interface IDataType
    {
        string DataType { get; set; }
    }

    /// <summary>
    /// Whether a consumer writes asynchronously.
    /// </summary>
    public interface IAsyncWrite
    {
        bool AsyncWrite { get; set; }
    }

    /// <summary>
    /// The maximum number of outstanding write transactions.
    /// </summary>
    public interface INumberOfTransaction
    {
        int NumberOfTransaction { get; set; }
    }

    /// <summary>
    /// Whether an item is an array.
    /// </summary>
    public interface IArrayType
    {
        bool ArrayType { get; set; }
    }

    /// <summary>
    /// The unit in which the update time is shown ("ms", "secs", "mins").
    /// </summary>
    public interface ITimeUnit
    {
        string TimeUnit { get; set; }
    }

    /// <summary>
    /// The update time in milliseconds.
    /// </summary>
    public interface IUpdateTime
    {
        string UpdateTime { get; set; }
    }

    /// <summary>
    /// The value that triggers a transfer.
    /// </summary>
    public interface ITriggerValue
    {
        string TriggerValue { get; set; }
    }

    /// <summary>
    /// The trigger item and its confirmation value.
    /// </summary>
    public interface ITriggerItemAndConfirmation
    {
        string TriggerItem { get; set; }
        string TriggerConfirmation { get; set; }
    }

    /// <summary>
    /// The transfer settings of a provider.
    /// </summary>
    public interface IOPCAndOPCXMLSettingsData
    {
        int DeadBand { get; set; }
        SendingOptions DataTransferOptions { get; set; }
        string TriggerType { get; set; }
        string TriggerTransItem { get; set; }
    }
}
