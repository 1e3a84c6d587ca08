using System;
using System.Linq;
using System.Windows.Forms;
using OPCDataAccess.Example;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Xunit;

// the views share the UI thread's state (open forms, registered error providers)
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OPCDataAccess.Tests
{
    /// <summary>
    /// Opens objects of the example model as the example host does, and finds the controls and
    /// dialogs of the views.
    /// </summary>
    public sealed class ViewHarness : IDisposable
    {
        /// <summary>
        /// One window serves every view; each opened view replaces the one before.
        /// </summary>
        private readonly Form m_Window = new Form();
        private readonly EngineeringHost m_Host;

        public ViewHarness()
        {
            Registration registration = Registration.Load(Program.RegistrationFile);
            Model = new ExampleModel(registration);
            m_Host = new EngineeringHost(registration);
            m_Host.ViewOpened += (sender, e) =>
            {
                // Clearing first keeps the newest view at Controls[0], where Open reads it.
                m_Window.Controls.Clear();
                m_Window.Controls.Add(e.View);
            };
            // Shown so the views' controls get window handles, which list view selection events
            // need.
            m_Window.Show();
        }

        public ExampleModel Model { get; private set; }

        /// <summary>
        /// Sends Application.EditObject for the object and returns the view shown.
        /// </summary>
        public Control Open(CoreObject coreObject)
        {
            m_Host.EditObject(coreObject);
            m_Window.ActiveControl = null;
            return m_Window.Controls[0];
        }

        /// <summary>
        /// The control of the name in the view.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls; Single throws when the name is missing or found twice.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Clicks the "..." button of the text box and, in the dialog that opens, selects the row
        /// of the list view whose first column is the text, then clicks OK (or Cancel for null).
        /// </summary>
        public static void EditWithBrowser(TextBox textBox, string listViewName, string rowText)
        {
            // The text box holds exactly one button, its browse button.
            WhileModal(textBox.Controls.OfType<Button>().Single().PerformClick, dialog =>
            {
                ListView list = Find<ListView>(dialog, listViewName);
                ListViewItem row = list.Items.Cast<ListViewItem>().FirstOrDefault(item => item.Text == rowText);
                if (row != null)
                {
                    row.Selected = true;
                }
                // A row that is not listed cancels the dialog, so the value stays as it was.
                dialog.DialogResult = row == null ? DialogResult.Cancel : DialogResult.OK;
            });
        }

        /// <summary>
        /// Runs the action and hands the modal dialog that it opens to the handler, which closes it.
        /// </summary>
        public static void WhileModal(Action action, Action<Form> handleDialog)
        {
            // The action blocks in the dialog's message loop; this timer ticks on the UI thread
            // inside that loop, so the handler runs while the dialog is open.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Only a form shown with ShowDialog is modal; the harness window never is.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                if (dialog == null)
                {
                    return;
                }
                // Stopped before handling so one dialog is never handled twice.
                timer.Stop();
                handleDialog(dialog);
            };
            timer.Start();
            action();
            timer.Dispose();
        }

        /// <summary>
        /// Two listeners subscribe to the adapter: the change reaches each once, and after both
        /// have left it reaches neither. Where the adapter counts a listener added twice once, that
        /// listener then leaves with one remove.
        /// </summary>
        public static void AssertEachListenerToldOnce(IPropertyAdapter adapter, Action change, bool addedTwiceCountsOnce)
        {
            int told = 0;
            // Weights 1 and 10 make 11 mean each listener was told exactly once; a duplicate shows
            // as 12 or 21.
            EventHandler<PropertyAdapterUpdateEventArgs> first = (sender, e) => told += 1;
            EventHandler<PropertyAdapterUpdateEventArgs> second = (sender, e) => told += 10;
            adapter.PropertyChanged += first;
            adapter.PropertyChanged += second;
            change();
            Assert.Equal(11, told);
            adapter.PropertyChanged -= first;
            adapter.PropertyChanged -= second;
            // First is added twice and removed once; it must still hear nothing after that.
            if (addedTwiceCountsOnce)
            {
                adapter.PropertyChanged += first;
                adapter.PropertyChanged += first;
                adapter.PropertyChanged -= first;
            }
            // Told must stay at 11, so no listener still hears changes.
            change();
            Assert.Equal(11, told);
        }

        public void Dispose()
        {
            m_Window.Dispose();
        }
    }
}
