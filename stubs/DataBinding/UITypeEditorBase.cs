// Stand-in for the host engineering framework: the base of the modal property editors. The host
// shows the editor's hosted control in a modal dialog and takes the editor's value on OK.
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Siemens.Automation.Basics.DataBinding
{
    /// <summary>
    /// Modal editor that hosts a control in a dialog.
    /// </summary>
    public abstract class UITypeEditorBase : UITypeEditor
    {
        #region Public Methods

        /// <summary>
        /// Shows the hosted control in a modal dialog; on OK returns the editor's value.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (Form dialog = new Form())
            {
                Control hostedControl = HostedControl(value);
                hostedControl.Dock = DockStyle.Fill;
                Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
                Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
                Panel acknowledgeArea = new Panel { Height = 28, Dock = DockStyle.Bottom };
                acknowledgeArea.Controls.Add(okButton);
                acknowledgeArea.Controls.Add(cancelButton);
                dialog.Controls.Add(hostedControl);
                dialog.Controls.Add(acknowledgeArea);
                dialog.AcceptButton = okButton;
                dialog.CancelButton = cancelButton;
                dialog.StartPosition = FormStartPosition.CenterScreen;
                dialog.Size = new System.Drawing.Size(480, 400);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    value = Value;
                }
                dialog.Controls.Remove(hostedControl);
            }
            PerformCleanUp();
            return value;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The control shown in the dialog.
        /// </summary>
        protected abstract Control HostedControl(object value);

        /// <summary>
        /// Called after the dialog is closed.
        /// </summary>
        protected abstract void PerformCleanUp();

        /// <summary>
        /// The value chosen in the hosted control.
        /// </summary>
        protected abstract object Value { get; }

        /// <summary>
        /// Whether the hosted control has its own OK / Cancel area.
        /// </summary>
        protected abstract bool HasAcknowledgeArea { get; }

        #endregion
    }
}
