// Stand-in for the host engineering framework (Siemens.Automation.Basics.DataBinding):
// the property adapter contract that binds object attributes to the UI controls.
using System;
using System.ComponentModel;
using System.Globalization;

namespace Siemens.Automation.Basics.DataBinding
{
    /// <summary>
    /// One bindable property: its value, how it is shown and edited, and its change event.
    /// </summary>
    public interface IPropertyAdapter
    {
        string PropertyName { get; }
        object PropertyValue { get; set; }
        TypeConverter TypeConverter { get; }
        object TypeEditor { get; }
        bool Enable { get; }
        bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo);
        event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;
    }

    /// <summary>
    /// The adapters of an object, by attribute full name; null for an unknown name.
    /// </summary>
    public interface IPropertyContainer
    {
        IPropertyAdapter this[string propertyFullName] { get; }
    }

    /// <summary>
    /// Validation of an input value before it is written.
    /// </summary>
    public interface IPropertyValidateValue
    {
    }

    /// <summary>
    /// The result of a validation.
    /// </summary>
    public interface IErrorInfo
    {
        ErrorState ErrorState { get; set; }
        string ErrorDescription { get; set; }
    }

    /// <summary>
    /// Plain error information filled by a validation.
    /// </summary>
    public class ErrorInfo : IErrorInfo
    {
        public ErrorState ErrorState { get; set; }
        public string ErrorDescription { get; set; }
    }

    /// <summary>
    /// State of a validation: NoError and ErrorState0 accept, Error and ErrorState3 refuse.
    /// </summary>
    public enum ErrorState
    {
        None,
        NoError,
        Error,
        ErrorState0,
        ErrorState3
    }

    /// <summary>
    /// Why a property changed.
    /// </summary>
    public enum PropertyChangedReason
    {
        UserFinalize
    }

    /// <summary>
    /// Arguments of a property adapter change.
    /// </summary>
    public class PropertyAdapterUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments (the flags are not used by this stand-in).
        /// </summary>
        public PropertyAdapterUpdateEventArgs(bool valueChanged, bool enableOnly)
        {
        }

        public PropertyChangedReason PropertyChangedReason { get; set; }
    }
}
