/*
 * Checks the connection mapping views, where an item of the parent object's OPC server is picked
 * from a list for the provider or consumer connection. The list follows the server set on the
 * provider or consumer object. The tests set that server through the attribute set, before or
 * after opening the view, then pick rows by their text. Picking a row writes the item ID, data
 * type and array flag into the connection. An item without the access right the connection needs
 * opens a modal message instead, which the tests read and close.
 */
using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Xunit;

namespace OPCDataAccess.Tests
{
    /// <summary>
    /// The provider and consumer connection mapping views.
    /// </summary>
    public class ConnectionMappingViewTests
    {
        /// <summary>
        /// Sets the server directly on the attribute set, bypassing any view, so an open mapping
        /// view has to notice the change by itself.
        /// </summary>
        private static void SetServer(CoreObject coreObject, string serverName)
        {
            ((IOPCServerData)coreObject.GetAttributeSet(typeof(IOPCServerData))).OPCServer = serverName;
        }

        private static void Pick(Control view, string itemId)
        {
            // Single throws unless exactly one row has that text, so a missing or duplicated item
            // fails the test here.
            ViewHarness.Find<ListView>(view, "ItemListView").Items.Cast<ListViewItem>().Single(item => item.Text == itemId).Selected = true;
        }

        private static string CaptionOfMessageOnPicking(Control view, string itemId)
        {
            string caption = null;
            // Picking a refused item opens a modal message; its caption is captured and the box
            // closed so the pick can return. If no dialog opens, caption stays null and the
            // caller's assertion fails.
            ViewHarness.WhileModal(() => Pick(view, itemId), dialog =>
            {
                caption = dialog.Text;
                dialog.Close();
            });
            return caption;
        }

        private static string ItemId(CoreObject connection)
        {
            return ((IItemID)connection.GetAttributeSet(typeof(IItemID))).ItemID;
        }

        [Fact]
        public void ProviderConnectionMapsAReadableItemOfTheProvidersServer()
        {
            using (ViewHarness harness = new ViewHarness())
            {
                CoreObject connection = harness.Model.ProviderConnection;
                SetServer(harness.Model.Provider, "Matrikon.OPC.Simulation.1");
                Control view = harness.Open(connection);

                // An array item sets the data type and ticks the array flag, both in the model and
                // in the view's checkbox.
                Pick(view, "Bucket Brigade.ArrayOfUInt2");
                Assert.Equal("Bucket Brigade.ArrayOfUInt2", ItemId(connection));
                Assert.Equal("Word", ((IDataType)connection.GetAttributeSet(typeof(IDataType))).DataType);
                Assert.True(((IArrayType)connection.GetAttributeSet(typeof(IArrayType))).ArrayType);
                Assert.True(ViewHarness.Find<CheckBox>(view, "ArrayTypeCheckBox").Checked);
                Assert.Equal(18, ViewHarness.Find<ComboBox>(view, "DataTypeComboBox").Items.Count);

                // The column name box renames the connection and overwrites its item ID with the
                // same typed text.
                ViewHarness.Find<TextBox>(view, "ColumnNameTextBox").Text = "Level";
                Assert.Equal("Level", ItemId(connection));
                Assert.Equal("Level", connection.Name);

                // Changing the provider's server afterwards clears item, type and array flag, and
                // the list now holds the new server's items.
                SetServer(harness.Model.Provider, "OPC.SimaticNET");
                Assert.Equal(string.Empty, ItemId(connection));
                Assert.Equal(string.Empty, ((IDataType)connection.GetAttributeSet(typeof(IDataType))).DataType);
                Assert.False(((IArrayType)connection.GetAttributeSet(typeof(IArrayType))).ArrayType);
                Pick(view, "S7:[S7 connection_1]DB10,REAL8");
                Assert.Equal("S7:[S7 connection_1]DB10,REAL8", ItemId(connection));
            }
        }

        [Fact]
        public void ConsumerConnectionMapsAWritableItemOfTheConsumersServer()
        {
            using (ViewHarness harness = new ViewHarness())
            {
                CoreObject connection = harness.Model.ConsumerConnection;
                Control view = harness.Open(connection);
                // Before the consumer has a server, the label shows the no-server text and the
                // item list is empty.
                Assert.Equal(Resources.OPC_NoServerNameResX, ViewHarness.Find<Label>(view, "ServerLabel").Text);
                Assert.Empty(ViewHarness.Find<ListView>(view, "ItemListView").Items);

                SetServer(harness.Model.Consumer, "OPC.SimaticNET");
                Pick(view, "S7:[S7 connection_1]DB10,X12.0");
                Assert.Equal("S7:[S7 connection_1]DB10,X12.0", ItemId(connection));
                Assert.Equal("Boolean", ((IDataType)connection.GetAttributeSet(typeof(IDataType))).DataType);
                Assert.Equal("Boolean", ViewHarness.Find<ComboBox>(view, "DataTypeComboBox").Text);

                // The array flag can also be set by hand from the checkbox.
                ViewHarness.Find<CheckBox>(view, "ArrayTypeCheckBox").Checked = true;
                Assert.True(((IArrayType)connection.GetAttributeSet(typeof(IArrayType))).ArrayType);
            }
        }

        [Fact]
        public void AnItemWithoutTheNeededAccessRightIsRefusedWithAMessage()
        {
            using (ViewHarness harness = new ViewHarness())
            {
                SetServer(harness.Model.Provider, "Matrikon.OPC.Simulation.1");
                SetServer(harness.Model.Consumer, "Matrikon.OPC.Simulation.1");

                Control providerView = harness.Open(harness.Model.ProviderConnection);
                // A readable item is mapped first so that the refusal can be seen to leave it in
                // place.
                Pick(providerView, "Random.String");
                // A write-only item is refused for the provider with a message captioned by the
                // provider connection text; the earlier item and its String type stay.
                Assert.Equal(Resources.OPCDA_ProviderConnectionResX, CaptionOfMessageOnPicking(providerView, "Write Only.Int4"));
                Assert.Equal("Random.String", ItemId(harness.Model.ProviderConnection));
                Assert.Equal("String", ((IDataType)harness.Model.ProviderConnection.GetAttributeSet(typeof(IDataType))).DataType);

                Control consumerView = harness.Open(harness.Model.ConsumerConnection);
                Pick(consumerView, "Write Only.Int4");
                // For the consumer the refused item is a readable one, and the caption is the
                // consumer connection text.
                Assert.Equal(Resources.OPCDA_ConsumerConnectionResX, CaptionOfMessageOnPicking(consumerView, "Random.Int2"));
                Assert.Equal("Write Only.Int4", ItemId(harness.Model.ConsumerConnection));
                Assert.Equal("Long", ((IDataType)harness.Model.ConsumerConnection.GetAttributeSet(typeof(IDataType))).DataType);
            }
        }
    }
}
