/*
 * Drives the provider and consumer configuration views in a ViewHarness window the way a user
 * would. The tests set controls and answer the browser dialogs, then read each edit back from the
 * edited object's attribute sets through GetAttributeSet. Steps within a test build on earlier
 * ones, for example the server chosen first is the one whose items are browsed later, so their
 * order matters. One test uses the example program's own window and host instead, to see what
 * becomes of a view when another object is opened.
 */
using System.Linq;
using System.Windows.Forms;
using OPCDataAccess.Example;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic;
using Xunit;

namespace OPCDataAccess.Tests
{
    /// <summary>
    /// The provider and consumer configuration views, driven as a user would.
    /// </summary>
    public class ConfigurationViewTests
    {
        /// <summary>
        /// CLSID the server browser is expected to store with the first server picked in the
        /// provider test; it is compared as a whole string, braces included.
        /// </summary>
        private const string SimaticNetClsId = "{6E5A2C41-3B8F-4D27-9C1E-82F4A7B05D13}";

        [Fact]
        public void ProviderServerIsChosenInTheServerBrowserAndNodeNameIsEdited()
        {
            using (ViewHarness harness = new ViewHarness())
            {
                Control view = harness.Open(harness.Model.Provider);
                IOPCServerData server = (IOPCServerData)harness.Model.Provider.GetAttributeSet(typeof(IOPCServerData));

                // One pick in the browser sets three attributes together: the server name, the
                // node it was listed on (localhost by default) and its CLSID.
                ViewHarness.EditWithBrowser(ViewHarness.Find<TextBox>(view, "OpcServerTextBox"), "ServerListView", "OPC.SimaticNET");
                Assert.Equal("OPC.SimaticNET", server.OPCServer);
                Assert.Equal("localhost", server.NodeName);
                Assert.Equal(SimaticNetClsId, server.CLSID);
                Assert.Equal("OPC.SimaticNET", ViewHarness.Find<TextBox>(view, "OpcServerTextBox").Text);

                // Typing in the node box writes through to the attribute set at once, with no
                // confirm step.
                ViewHarness.Find<TextBox>(view, "NodeNameTextBox").Text = "PLANT-PC2";
                Assert.Equal("PLANT-PC2", server.NodeName);

                // a node name typed in the browser without Browse is not the node of the listed servers
                ViewHarness.WhileModal(ViewHarness.Find<TextBox>(view, "OpcServerTextBox").Controls.OfType<Button>().Single().PerformClick, dialog =>
                {
                    ViewHarness.Find<TextBox>(dialog, "NodeNameTextBox").Text = "PLANT-PC2";
                    // Row 1 is the second listed server; after OK the node falls back to
                    // localhost, overwriting the node typed just above, because the node typed in
                    // the dialog was never browsed.
                    ViewHarness.Find<ListView>(dialog, "ServerListView").Items[1].Selected = true;
                    dialog.DialogResult = DialogResult.OK;
                });
                Assert.Equal("Matrikon.OPC.Simulation.1", server.OPCServer);
                Assert.Equal("localhost", server.NodeName);
            }
        }

        [Fact]
        public void ExampleHostDisposesTheViewThatAnotherReplaces()
        {
            // Builds the example program's registration, host and window rather than a
            // ViewHarness, so the host's own handling of a replaced view is what gets tested.
            Registration registration = Registration.Load(Program.RegistrationFile);
            ExampleModel model = new ExampleModel(registration);
            EngineeringHost host = new EngineeringHost(registration);
            Control firstView = null;
            // The ?? keeps the first view raised, so the later ViewOpened for the consumer does
            // not overwrite it.
            host.ViewOpened += (sender, e) => firstView = firstView ?? e.View;
            using (Program.CreateWindow(model, host))
            {
                host.EditObject(model.Provider);
                host.EditObject(model.Consumer);
                // Opening the consumer replaced the provider view, and the host must have disposed
                // that earlier control.
                Assert.True(firstView.IsDisposed);
            }
        }

        [Fact]
        public void ConsumerBadQualityItemIsBrowsedOnItsServer()
        {
            using (ViewHarness harness = new ViewHarness())
            {
                Control view = harness.Open(harness.Model.Consumer);
                CoreObject consumer = harness.Model.Consumer;
                TextBox itemBox = ViewHarness.Find<TextBox>(view, "ItemIDTextBox");
                // The group box caption comes from the consumer resource string, so the view must
                // know it is showing a consumer.
                Assert.Equal(Resources.ResourceManager.GetString("OPCDA_ConfigConsumerOPCServerLabelResX"), ViewHarness.Find<GroupBox>(view, "ConfigureOPCDAGroupBox").Text);
                // Items can only be browsed once a server is set, so the server is chosen first.
                ViewHarness.EditWithBrowser(ViewHarness.Find<TextBox>(view, "OpcServerTextBox"), "ServerListView", "Matrikon.OPC.Simulation.1");

                ViewHarness.EditWithBrowser(itemBox, "ItemListView", "Bucket Brigade.Real4");
                Assert.Equal("Bucket Brigade.Real4", ((IItemID)consumer.GetAttributeSet(typeof(IItemID))).ItemID);
                // Choosing an item also takes its data type from the server, both into the model
                // and the combo box, which offers 18 types.
                Assert.Equal("Float", ((IDataType)consumer.GetAttributeSet(typeof(IDataType))).DataType);
                Assert.Equal("Float", ViewHarness.Find<ComboBox>(view, "DataTypeComboBox").Text);
                Assert.Equal(18, ViewHarness.Find<ComboBox>(view, "DataTypeComboBox").Items.Count);

                // Picking an item that is not accepted clears both the item and the data type
                // rather than keeping the previous pick.
                ViewHarness.EditWithBrowser(itemBox, "ItemListView", "Random.Int2");
                Assert.Equal(string.Empty, ((IItemID)consumer.GetAttributeSet(typeof(IItemID))).ItemID);
                Assert.Equal(string.Empty, ((IDataType)consumer.GetAttributeSet(typeof(IDataType))).DataType);
            }
        }

        [Fact]
        public void ConsumerAsyncWriteTogglesTheValidatedNumberOfTransactions()
        {
            using (ViewHarness harness = new ViewHarness())
            {
                Control view = harness.Open(harness.Model.Consumer);
                INumberOfTransaction transactions = (INumberOfTransaction)harness.Model.Consumer.GetAttributeSet(typeof(INumberOfTransaction));
                CheckBox asyncWrite = ViewHarness.Find<CheckBox>(view, "AsyncWriteCheckBox");
                TextBox numberBox = ViewHarness.Find<TextBox>(view, "NumberofTransactionTextBox");
                ErrorProvider errors = Siemens.Automation.UI.Controls.ErrorProvider.GetRegistered(numberBox);
                // With asynchronous write off, the transaction count cannot be edited.
                Assert.False(numberBox.Enabled);

                // Turning asynchronous write on sets a default of 10 transactions and enables the
                // box.
                asyncWrite.Checked = true;
                Assert.Equal(10, transactions.NumberOfTransaction);
                Assert.True(numberBox.Enabled);
                Assert.Equal("10", numberBox.Text);

                // 0 and 41 are refused and 25 is accepted; a refused entry leaves the stored count
                // at 10 and puts the error text on the box.
                foreach (string refused in new[] { "0", "41" })
                {
                    numberBox.Text = refused;
                    Assert.Equal(10, transactions.NumberOfTransaction);
                    Assert.Equal(Resources.COM_ConsumerNumberofTransErrInfoResX, errors.GetError(numberBox));
                }
                numberBox.Text = "25";
                Assert.Equal(25, transactions.NumberOfTransaction);
                // A valid entry clears the error again.
                Assert.Equal(string.Empty, errors.GetError(numberBox));

                // Turning asynchronous write off resets the count to 0 and disables the box.
                asyncWrite.Checked = false;
                Assert.Equal(0, transactions.NumberOfTransaction);
                Assert.False(numberBox.Enabled);

                IAsyncWrite asyncWriteData = (IAsyncWrite)harness.Model.Consumer.GetAttributeSet(typeof(IAsyncWrite));
                // Flipping the asynchronous write flag must reach each listener of the count box
                // adapter once, and that adapter counts a listener added twice only once.
                ViewHarness.AssertEachListenerToldOnce(new NumberOfTransactionTextBoxAdapter(harness.Model.Consumer), () => asyncWriteData.AsyncWrite = !asyncWriteData.AsyncWrite, true);
            }
        }
    }
}
