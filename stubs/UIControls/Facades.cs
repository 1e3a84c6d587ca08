// Stand-in for the host engineering framework (Siemens.Automation.UI.Controls): the facades that
// bind controls to property adapters, and the view adapter that makes them from the controls' Tags.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.UI.Controls
{
    /// <summary>
    /// Binds a control to an adapter: shows the value and the enabled state, refreshed on
    /// PropertyChanged.
    /// </summary>
    public abstract class ControlFacade
    {
        #region Member Variables

        private readonly Control m_Control;
        private IPropertyAdapter m_Adapter;
        private bool m_Refreshing;

        #endregion

        #region Constructors

        protected ControlFacade(Control control)
        {
            m_Control = control;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The adapter that the control shows and edits.
        /// </summary>
        public IPropertyAdapter Adapter
        {
            get { return m_Adapter; }
            set
            {
                if (m_Adapter != null)
                {
                    m_Adapter.PropertyChanged -= AdapterPropertyChanged;
                }
                m_Adapter = value;
                m_Adapter.PropertyChanged += AdapterPropertyChanged;
                Refresh();
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The adapter's value as text.
        /// </summary>
        protected string ValueText
        {
            get { return Convert.ToString(m_Adapter.PropertyValue, CultureInfo.CreateSpecificCulture("en-US")); }
        }

        /// <summary>
        /// Whether the control is being refreshed from the adapter (not edited by the user).
        /// </summary>
        protected bool Refreshing
        {
            get { return m_Refreshing || m_Adapter == null; }
        }

        /// <summary>
        /// Shows the adapter's value in the control.
        /// </summary>
        protected abstract void ShowValue();

        #endregion

        #region Private Methods

        private void Refresh()
        {
            m_Refreshing = true;
            try
            {
                ShowValue();
                m_Control.Enabled = m_Adapter.Enable;
            }
            finally
            {
                m_Refreshing = false;
            }
        }

        private void AdapterPropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            if (!m_Control.IsDisposed)
            {
                Refresh();
            }
        }

        #endregion
    }

    /// <summary>
    /// Binds a text box: a change is validated with the adapter, refused with the error provider's
    /// text, else written; the "..." button opens the adapter's type editor.
    /// </summary>
    public class TextBoxFacade : ControlFacade
    {
        #region Member Variables

        private readonly TextBox m_TextBox;
        private readonly Button m_EditorButton;

        #endregion

        #region Constructors

        public TextBoxFacade(TextBox textBox)
            : base(textBox)
        {
            m_TextBox = textBox;
            m_EditorButton = new Button { Text = "...", Dock = DockStyle.Right, Width = 22, Visible = false };
            m_EditorButton.Click += EditorButtonClick;
            m_TextBox.Controls.Add(m_EditorButton);
            m_TextBox.TextChanged += delegate { if (!m_TextBox.Focused) Commit(); };
            m_TextBox.Leave += delegate { Commit(); };
            m_TextBox.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) Commit(); };
        }

        #endregion

        #region Protected Methods

        protected override void ShowValue()
        {
            m_TextBox.Text = ValueText;
            m_EditorButton.Visible = Adapter.TypeEditor is UITypeEditor;
        }

        #endregion

        #region Private Methods

        private void Commit()
        {
            if (Refreshing || m_TextBox.Text == ValueText)
            {
                return;
            }
            ErrorInfo errorInfo = new ErrorInfo();
            ErrorProvider errorProvider = ErrorProvider.GetRegistered(m_TextBox);
            if (Adapter.ValidateValue(m_TextBox.Text, null, CultureInfo.CurrentCulture, errorInfo))
            {
                if (errorProvider != null)
                {
                    errorProvider.SetError(m_TextBox, string.Empty);
                }
                Adapter.PropertyValue = m_TextBox.Text;
            }
            else if (errorProvider != null)
            {
                errorProvider.SetError(m_TextBox, errorInfo.ErrorDescription);
            }
        }

        private void EditorButtonClick(object sender, EventArgs e)
        {
            UITypeEditor editor = Adapter.TypeEditor as UITypeEditor;
            if (editor != null)
            {
                Adapter.PropertyValue = editor.EditValue(null, null, Adapter.PropertyValue);
                ShowValue();
            }
        }

        #endregion
    }

    /// <summary>
    /// Binds a check box to a boolean property.
    /// </summary>
    public class CheckBoxFacade : ControlFacade
    {
        private readonly CheckBox m_CheckBox;

        public CheckBoxFacade(CheckBox checkBox)
            : base(checkBox)
        {
            m_CheckBox = checkBox;
            m_CheckBox.CheckedChanged += delegate { if (!Refreshing) Adapter.PropertyValue = m_CheckBox.Checked; };
        }

        protected override void ShowValue()
        {
            m_CheckBox.Checked = Convert.ToBoolean(Adapter.PropertyValue, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Binds a combo box: its items are the standard values of the adapter's type converter.
    /// </summary>
    public class ComboBoxFacade : ControlFacade
    {
        private readonly ComboBox m_ComboBox;

        public ComboBoxFacade(ComboBox comboBox)
            : base(comboBox)
        {
            m_ComboBox = comboBox;
            m_ComboBox.SelectedIndexChanged += delegate { if (!Refreshing && m_ComboBox.SelectedItem != null) Adapter.PropertyValue = m_ComboBox.SelectedItem; };
        }

        protected override void ShowValue()
        {
            TypeConverter converter = Adapter.TypeConverter;
            m_ComboBox.Items.Clear();
            if (converter != null && converter.GetStandardValuesSupported())
            {
                foreach (object item in converter.GetStandardValues())
                {
                    m_ComboBox.Items.Add(item);
                }
            }
            m_ComboBox.SelectedIndex = m_ComboBox.FindStringExact(ValueText);
        }
    }

    /// <summary>
    /// Binds a radio button to one value of a property (Tag "property##value").
    /// </summary>
    public class RadioButtonFacade : ControlFacade
    {
        private readonly RadioButton m_RadioButton;
        private readonly string m_Value;

        public RadioButtonFacade(RadioButton radioButton, string value)
            : base(radioButton)
        {
            m_RadioButton = radioButton;
            m_Value = value;
            m_RadioButton.CheckedChanged += delegate { if (!Refreshing && m_RadioButton.Checked) Adapter.PropertyValue = m_Value; };
        }

        protected override void ShowValue()
        {
            m_RadioButton.Checked = ValueText == m_Value;
        }
    }

    /// <summary>
    /// Makes a facade for every control of a view whose Tag names a property of the container.
    /// </summary>
    public class ViewAdapter : IDisposable
    {
        private readonly List<ControlFacade> m_Facades = new List<ControlFacade>();

        public void CreateFacades(Control view, IPropertyContainer propertyContainer)
        {
            foreach (Control control in view.Controls)
            {
                string[] tag = Convert.ToString(control.Tag, CultureInfo.InvariantCulture).Split(new[] { "##" }, StringSplitOptions.None);
                IPropertyAdapter adapter = tag[0].Length == 0 ? null : propertyContainer[tag[0]];
                ControlFacade facade = null;
                if (adapter != null && control is TextBox)
                {
                    facade = new TextBoxFacade((TextBox)control);
                }
                else if (adapter != null && control is ComboBox)
                {
                    facade = new ComboBoxFacade((ComboBox)control);
                }
                else if (adapter != null && control is CheckBox)
                {
                    facade = new CheckBoxFacade((CheckBox)control);
                }
                else if (adapter != null && control is RadioButton && tag.Length > 1)
                {
                    facade = new RadioButtonFacade((RadioButton)control, tag[1]);
                }
                if (facade != null)
                {
                    facade.Adapter = adapter;
                    m_Facades.Add(facade);
                }
                CreateFacades(control, propertyContainer);
            }
        }

        public void Dispose()
        {
            m_Facades.Clear();
        }
    }
}
