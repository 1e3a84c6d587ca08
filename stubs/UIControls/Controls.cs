// Stand-in for the host engineering framework (Siemens.Automation.UI.Controls): the host's WinForms
// controls with their styling properties, the error provider and the message box.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Siemens.Automation.Basics;

namespace Siemens.Automation.UI.Controls
{
    public enum LabelLine { SingleLine, Two, TwoLines, Invisible }

    public enum LabelStyle { Normal, ControlTitle, StandardLabelStyle }

    public enum SchemaType { None, Standard, DefaultValue }

    public enum GroupBoxStyles { Header, Heading0, Strong, NoBorderNoCaption }

    public enum ComboBoxDropDownListWidth { AutoSize, MatchControlWidth, AsComboBox }

    public enum MessageBoxButtons { OK }

    public enum MessageBoxIcon { Information }

    /// <summary>
    /// Base of the views.
    /// </summary>
    public class UserControl : System.Windows.Forms.UserControl
    {
    }

    /// <summary>
    /// Container panel.
    /// </summary>
    public class Panel : System.Windows.Forms.Panel
    {
    }

    /// <summary>
    /// Text box bound through a TextBoxFacade.
    /// </summary>
    public class TextBox : System.Windows.Forms.TextBox, ISupportInitialize
    {
        public bool ShouldValidateValue { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// Label whose text comes from its multi-language text.
    /// </summary>
    public class Label : System.Windows.Forms.Label
    {
        public LabelLine LabelLines { get; set; }
        public SchemaType SchemaType { get; set; }
        public LabelStyle Style { get; set; }

        public MultiLanguageString MultiLanguageText
        {
            set { Text = value == null ? Text : value.ToString(); }
        }
    }

    /// <summary>
    /// Group box whose caption comes from its multi-language text.
    /// </summary>
    public class GroupBox : System.Windows.Forms.GroupBox
    {
        public GroupBoxStyles GroupBoxStyle { get; set; }

        public MultiLanguageString MultiLanguageText
        {
            set { Text = value == null ? Text : value.ToString(); }
        }
    }

    /// <summary>
    /// Combo box bound through the view adapter.
    /// </summary>
    public class ComboBox : System.Windows.Forms.ComboBox
    {
        public ComboBoxDropDownListWidth ComoBoxDropDownListWidth { get; set; }
        public bool DisplayContextMenu { get; set; }
        public System.Windows.Forms.ImageList ImageList { get; set; }
        public new bool MouseHover { get; set; }
        public MultiLanguageString MultiLanguageText { get; set; }
        public string PromptText { get; set; }
        public List<int> SeparatorsList { get; set; }
        public bool ShowPromptText { get; set; }
        public bool ShowUnitText { get; set; }
        public string UnitText { get; set; }

        /// <summary>
        /// Kept here and not handed to the base: Mono's combo box draws its list rows without text once it is set.
        /// </summary>
        public new int ItemHeight { get; set; }
    }

    /// <summary>
    /// Check box whose text comes from its multi-language text.
    /// </summary>
    public class CheckBox : System.Windows.Forms.CheckBox
    {
        public Rectangle AreaRectangle { get; set; }
        public LabelLine LabelLines { get; set; }
        public bool ReadOnly { get; set; }

        public MultiLanguageString MultiLanguageText
        {
            set { Text = value == null ? Text : value.ToString(); }
        }
    }

    /// <summary>
    /// Radio button whose text comes from its multi-language text.
    /// </summary>
    public class RadioButton : System.Windows.Forms.RadioButton
    {
        public Rectangle AreaRectangle { get; set; }
        public LabelLine LabelLines { get; set; }

        public MultiLanguageString MultiLanguageText
        {
            set { Text = value == null ? Text : value.ToString(); }
        }
    }

    /// <summary>
    /// Error provider that the text box facades show validation errors with.
    /// </summary>
    public class ErrorProvider : System.Windows.Forms.ErrorProvider
    {
        private static readonly Dictionary<System.Windows.Forms.Control, ErrorProvider> s_Registered =
            new Dictionary<System.Windows.Forms.Control, ErrorProvider>();

        /// <summary>
        /// Lets the facade of the text box show its errors with the provider.
        /// </summary>
        public static void RegisterErrorProvider(TextBox textBox, ErrorProvider errorProvider)
        {
            s_Registered[textBox] = errorProvider;
        }

        /// <summary>
        /// The provider registered for the control, or null.
        /// </summary>
        public static ErrorProvider GetRegistered(System.Windows.Forms.Control control)
        {
            ErrorProvider errorProvider;
            return s_Registered.TryGetValue(control, out errorProvider) ? errorProvider : null;
        }
    }

    /// <summary>
    /// The host's message box.
    /// </summary>
    public static class MessageBox
    {
        public static void Show(string text, string detail, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            string message = string.IsNullOrEmpty(detail) ? text : text + "\n\n" + detail;
            System.Windows.Forms.MessageBox.Show(message, caption,
                (System.Windows.Forms.MessageBoxButtons)System.Enum.Parse(typeof(System.Windows.Forms.MessageBoxButtons), buttons.ToString()),
                (System.Windows.Forms.MessageBoxIcon)System.Enum.Parse(typeof(System.Windows.Forms.MessageBoxIcon), icon.ToString()));
        }
    }
}
