/*
 * Exercises the provider settings view: the update time and its unit, the sending options and the
 * controls they enable, and the trigger and transaction security items browsed on the provider's
 * server. It also covers the deadband range. Most checks type into a control and read the result
 * from the settings object's attribute sets. Refused input shows up as an unchanged stored value
 * plus an error text on the box's registered error provider. One test skips the view and builds
 * each property adapter itself, changing the model to count how often listeners are told.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic;
using Xunit;

namespace OPCDataAccess.Tests
{
    /// <summary>
    /// The provider settings view and the rules it rests on.
    /// </summary>
    public class SettingsViewTests
    {
        [Fact]
        public void SettingsAreEditedAsAUserWould()
        {
            using (ViewHarness harness = new ViewHarness())
            {
                ((IOPCServerData)harness.Model.Provider.GetAttributeSet(typeof(IOPCServerData))).OPCServer = "Matrikon.OPC.Simulation.1";
                // The provider's server is set before opening so that the item browsers list that
                // server's items.
                Control view = harness.Open(harness.Model.Settings);
                IUpdateTime updateTime = (IUpdateTime)harness.Model.Settings.GetAttributeSet(typeof(IUpdateTime));
                IOPCAndOPCXMLSettingsData settings = (IOPCAndOPCXMLSettingsData)harness.Model.Settings.GetAttributeSet(typeof(IOPCAndOPCXMLSettingsData));
                ITriggerItemAndConfirmation trigger = (ITriggerItemAndConfirmation)harness.Model.Settings.GetAttributeSet(typeof(ITriggerItemAndConfirmation));
                TextBox updateBox = ViewHarness.Find<TextBox>(view, "UpdateTextBox");
                // The update time is stored as a string in milliseconds; the default 1000 is shown
                // as is while the unit is milliseconds.
                Assert.Equal("1000", updateTime.UpdateTime);
                Assert.Equal("1000", updateBox.Text);

                // Switching to seconds only rescales the shown text, 1000 becoming 1, while the
                // stored value stays in milliseconds.
                ViewHarness.Find<ComboBox>(view, "TimeUnitComboBox").SelectedItem = "secs";
                Assert.Equal("1", updateBox.Text);
                // Typing 2 in seconds stores 2000; the fractional 1.5 is refused, so 2000 stays
                // and the box shows the error text.
                updateBox.Text = "2";
                Assert.Equal("2000", updateTime.UpdateTime);
                updateBox.Text = "1.5";
                Assert.Equal("2000", updateTime.UpdateTime);
                Assert.Equal(Resources.COM_Message_ErrorResX, Siemens.Automation.UI.Controls.ErrorProvider.GetRegistered(updateBox).GetError(updateBox));

                // Sending after a trigger must be chosen first, because the trigger controls,
                // including the item box browsed below, are disabled otherwise.
                ViewHarness.Find<RadioButton>(view, "SendValuesAfterRadioButton").Checked = true;
                Assert.Equal(SendingOptions.SendAfter, settings.DataTransferOptions);
                TextBox triggerBox = ViewHarness.Find<TextBox>(view, "ItemIDTextBox");
                // Browsing a trigger item stores it and takes its data type as trigger type; the
                // combo box offers 18 types.
                ViewHarness.EditWithBrowser(triggerBox, "ItemListView", "Bucket Brigade.Boolean");
                Assert.Equal("Bucket Brigade.Boolean", trigger.TriggerItem);
                Assert.Equal("Boolean", settings.TriggerType);
                Assert.Equal(18, ViewHarness.Find<ComboBox>(view, "DataTypeComboBox").Items.Count);
                // An item that is not accepted as trigger clears both the trigger item and the
                // trigger type.
                ViewHarness.EditWithBrowser(triggerBox, "ItemListView", "Random.Int2");
                Assert.Equal(string.Empty, trigger.TriggerItem);
                Assert.Equal(string.Empty, settings.TriggerType);

                TextBox securityBox = ViewHarness.Find<TextBox>(view, "ItemForTransactionSecurityTextBox");
                // The transaction security item accepts the write-only item; picking the string
                // item clears it instead.
                ViewHarness.EditWithBrowser(securityBox, "ItemListView", "Write Only.Int4");
                Assert.Equal("Write Only.Int4", settings.TriggerTransItem);
                ViewHarness.EditWithBrowser(securityBox, "ItemListView", "Random.String");
                Assert.Equal(string.Empty, settings.TriggerTransItem);
                ViewHarness.EditWithBrowser(securityBox, "ItemListView", "Write Only.Int4");
                // RemoveButton clears both the stored item and the text box.
                ViewHarness.Find<Button>(view, "RemoveButton").PerformClick();
                Assert.Equal(string.Empty, settings.TriggerTransItem);
                Assert.Equal(string.Empty, securityBox.Text);
            }
        }

        [Fact]
        public void EachSendingOptionEnablesItsControls()
        {
            using (ViewHarness harness = new ViewHarness())
            {
                Control view = harness.Open(harness.Model.Settings);
                // Controls grouped by the sending option that enables them.
                string[] deadband = { "ChangeRateTextBox" };
                string[] trigger = { "ItemIDTextBox", "DataTypeComboBox", "TriggerValueTextBox", "TriggerConfirmationValueTextBox" };

                // Sending all values enables neither group, send after enables only the trigger
                // group, and sending only changed values enables only the deadband box.
                ViewHarness.Find<RadioButton>(view, "SendAlwaysAllValuesRadioButton").Checked = true;
                Assert.All(deadband.Concat(trigger), name => Assert.False(ViewHarness.Find<Control>(view, name).Enabled));
                ViewHarness.Find<RadioButton>(view, "SendValuesAfterRadioButton").Checked = true;
                Assert.All(trigger, name => Assert.True(ViewHarness.Find<Control>(view, name).Enabled));
                Assert.False(ViewHarness.Find<Control>(view, "ChangeRateTextBox").Enabled);
                ViewHarness.Find<RadioButton>(view, "SendOnlyChangedValuesRadioButton").Checked = true;
                Assert.True(ViewHarness.Find<Control>(view, "ChangeRateTextBox").Enabled);
                Assert.All(trigger, name => Assert.False(ViewHarness.Find<Control>(view, name).Enabled));
            }
        }

        [Fact]
        public void SettingsLogicTellsEachListenerOnceAndNoneThatLeft()
        {
            using (ViewHarness harness = new ViewHarness())
            {
                CoreObject settings = harness.Model.Settings;
                // The property container serves property objects keyed by their full
                // interface-qualified names, which some adapters below are built from.
                IPropertyContainer container = (IPropertyContainer)((IServiceProvider)settings).GetService(typeof(IPropertyContainer));
                IOPCAndOPCXMLSettingsData data = (IOPCAndOPCXMLSettingsData)settings.GetAttributeSet(typeof(IOPCAndOPCXMLSettingsData));
                IUpdateTime updateTime = (IUpdateTime)settings.GetAttributeSet(typeof(IUpdateTime));
                // Flips between two options, and the update action below between two times, so
                // that each call really changes the value.
                Action sendingOption = () => data.DataTransferOptions = data.DataTransferOptions == SendingOptions.SendAfter ? SendingOptions.SendChanged : SendingOptions.SendAfter;
                Action update = () => updateTime.UpdateTime = updateTime.UpdateTime == "2000" ? "3000" : "2000";
                // Namespace prefix of those container keys.
                const string ModelData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.";

                // Adapters built by hand are tied to no view; each must tell both listeners once
                // when the sending option changes, and neither after they leave.
                ViewHarness.AssertEachListenerToldOnce(new ChangeRateTextBoxAdapter(settings), sendingOption, true);
                ViewHarness.AssertEachListenerToldOnce(new DataTypeSettingsComboBoxAdapter(settings), sendingOption, true);
                ViewHarness.AssertEachListenerToldOnce(new TriggerValueTextBoxPropertyAdapter(container[ModelData + "ITriggerValue.TriggerValue"], settings), sendingOption, true);
                // The last flag is false for these two adapters, so they are not tested with one
                // listener added twice.
                ViewHarness.AssertEachListenerToldOnce(new TriggerConfirmationValueTextBoxPropertyAdapter(container[ModelData + "ITriggerItemAndConfirmation.TriggerConfirmation"], settings), sendingOption, false);
                ViewHarness.AssertEachListenerToldOnce(new TriggerItemIdTextBoxPropertyAdapter(container[ModelData + "ITriggerItemAndConfirmation.TriggerItem"], settings, null), sendingOption, false);
                // The update rate adapter joins the time unit and update time properties and is
                // driven by changing the update time.
                ViewHarness.AssertEachListenerToldOnce(new UpdateRateTextBoxPropertyAdapter(container[ModelData + "ITimeUnit.TimeUnit"], container[ModelData + "IUpdateTime.UpdateTime"]), update, true);
            }
        }

        [Fact]
        public void DeadbandTakesZeroToHundredOnly()
        {
            using (ViewHarness harness = new ViewHarness())
            {
                Control view = harness.Open(harness.Model.Settings);
                TextBox deadbandBox = ViewHarness.Find<TextBox>(view, "ChangeRateTextBox");
                IOPCAndOPCXMLSettingsData settings = (IOPCAndOPCXMLSettingsData)harness.Model.Settings.GetAttributeSet(typeof(IOPCAndOPCXMLSettingsData));
                ErrorProvider errors = Siemens.Automation.UI.Controls.ErrorProvider.GetRegistered(deadbandBox);

                // Both ends, 0 and 100, are accepted; 50 comes last so it is the value the refused
                // entries must leave in place.
                foreach (string accepted in new[] { "0", "100", "50" })
                {
                    deadbandBox.Text = accepted;
                    Assert.Equal(int.Parse(accepted), settings.DeadBand);
                    Assert.Equal(string.Empty, errors.GetError(deadbandBox));
                }
                // Below 0, above 100 and non-numeric text are all refused, keeping 50 and showing
                // the deadband error text.
                foreach (string refused in new[] { "-1", "101", "ten" })
                {
                    deadbandBox.Text = refused;
                    Assert.Equal(50, settings.DeadBand);
                    Assert.Equal(Resources.COM_SettingsDeadbandErrInfoResX, errors.GetError(deadbandBox));
                }

                CultureInfo culture = CultureInfo.CurrentCulture;
                // Under a culture whose decimal separator is a comma, 20.5 is still accepted with
                // no error and stored as 20.
                CultureInfo.CurrentCulture = CultureInfo.CreateSpecificCulture("de-DE");
                try
                {
                    deadbandBox.Text = "20.5";
                    Assert.Equal(20, settings.DeadBand);
                    Assert.Equal(string.Empty, errors.GetError(deadbandBox));
                }
                finally
                {
                    // Restored in finally so a failed assertion does not leave later tests on the
                    // German culture.
                    CultureInfo.CurrentCulture = culture;
                }
            }
        }
    }
}
