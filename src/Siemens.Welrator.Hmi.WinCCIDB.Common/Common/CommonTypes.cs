using System;
using System.Globalization;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// When a provider sends its values.
    /// </summary>
    public enum SendingOptions
    {
        SendChanged,
        SendAlwaysAll,
        SendAfter
    }

    /// <summary>
    /// Attribute names and formats shared by the plug-ins.
    /// </summary>
    public static class CommonConstants
    {
        public const string DataPropertyNameOfDataTransferOptions = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCAndOPCXMLSettingsData.DataTransferOptions";
        public const string DataPropertyNameOfDeadBand = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCAndOPCXMLSettingsData.DeadBand";
        public const string DataPropertyNameOfTriggerItem = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerItemAndConfirmation.TriggerItem";
        public const string DataPropertyNameOfTriggerType = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCAndOPCXMLSettingsData.TriggerType";
        public static readonly IFormatProvider FormatProviderCultureInfo = CultureInfo.CreateSpecificCulture("en-US");
    }

    /// <summary>
    /// Raised for invalid input or configuration data.
    /// </summary>
    public class IdbcsException : Exception
    {
        public IdbcsException()
        {
        }
    }
}
