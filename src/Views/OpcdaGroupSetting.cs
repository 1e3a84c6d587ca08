/*
 * Builds a settings page that binds its controls to properties of a core object. The constructor
 * creates the controls and loads their localized texts. If a core object is given, it gets the
 * object's property container and tags several controls with property names. It then seeds the
 * update time when the container reports it empty and lets a ViewAdapter build facades over the
 * tagged controls. Four text boxes are wired by hand to their own property adapters. The Remove
 * button clears the transaction security property through the adapter the constructor stores, so
 * it relies on that constructor path having run.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.Views
{
    using System;
    using Siemens.Automation.Basics;
    using Siemens.Automation.UI.Controls;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic;
    using Siemens.Automation.ObjectFrame.Meta;
    using System.Globalization;

    /// <summary>
    /// Class OpcdaGroupSetting Defines the new OPC-Port interface group settings view page.
    /// </summary>
    public partial class OpcdaGroupSetting : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OpcdaGroupSetting"/> class. 
        /// </summary>
        /// <param name="_workingContext">Working Context Object</param>
        /// <param name="_coreObj">Core Object</param>
        public OpcdaGroupSetting(IWorkingContext _workingContext, ICoreObject _coreObj)
        {
            // Must run first: every control that the later steps use is created here.
            InitializeComponent();
            // UpdateUI only touches controls, so it needs InitializeComponent done but not the
            // fields assigned below.
            this.UpdateUI();
            m_CoreObject = _coreObj;
            m_WorkingContext = _workingContext;

            // With a null core object, no property container, binding, adapters or extra error
            // providers are set up, and the page shows only the designer defaults.
            if (m_CoreObject != null)
            {
                // The container is fetched as a service of the core object; the "as" cast yields
                // null if the service is missing or of another type.
                IPropertyContainer propertyContainer = ((IServiceProvider)m_CoreObject).GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                m_PropCont = propertyContainer;
                // The update time box gets its error provider even when no property container was
                // found.
                Siemens.Automation.UI.Controls.ErrorProvider.RegisterErrorProvider(this.UpdateTextBox, new Siemens.Automation.UI.Controls.ErrorProvider());
                if (propertyContainer != null)
                {
                    // Each Tag holds a property name in the container, and the tags are set before
                    // CreateFacades is called on this control.
                    this.UpdateTextBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCDataAccessAttributesExt.UpdateTime";
                    this.TimeUnitComboBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITimeUnit.TimeUnit";
                    this.ChangeRateTextBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCAndOPCXMLSettingsData.DeadBand";
                    this.DataTypeComboBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCAndOPCXMLSettingsData.TriggerType";
                    // The three radio buttons share one property name and differ only in the
                    // option name after "##".
                    this.SendOnlyChangedValuesRadioButton.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCDAAttributesExt.SendingValue##SendChanged";
                    this.SendAlwaysAllValuesRadioButton.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCDAAttributesExt.SendingValue##SendAlwaysAll";
                    this.SendValuesAfterRadioButton.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCDAAttributesExt.SendingValue##SendAfter";
                    // The check reads the IUpdateTime.UpdateTime entry, which must exist and print
                    // as an empty string.
                    if (propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IUpdateTime.UpdateTime"] != null && string.IsNullOrEmpty(propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IUpdateTime.UpdateTime"].PropertyValue.ToString()))
                    {
                        // When that check holds, the update time is written with en-US culture, so
                        // the stored number's format does not follow the user's culture. This is
                        // done before CreateFacades.
                        propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCDataAccessAttributesExt.UpdateTime"].PropertyValue = Convert.ToString(ViewIDs.Thousand, CultureInfo.CreateSpecificCulture("en-US"));
                    }
                    // The adapter is kept in a field for the lifetime of the page.
                    this.m_ViewAdapter = new ViewAdapter();
                    this.m_ViewAdapter.CreateFacades(this, propertyContainer);
                }

                // The four text boxes below are bound one by one to dedicated adapters, each built
                // from one entry of m_PropCont.
                TextBoxFacade securitytxtbox = new TextBoxFacade(this.ItemForTransactionSecurityTextBox);
                // Unlike the other adapters, this one is stored in a field because
                // RemoveButton_Click writes through it later.
                m_TransactionSecurityPropertyAdap = new TransactionSecurityTextBoxPropertyAdapter(this.m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCAndOPCXMLSettingsData.TriggerTransItem"], m_CoreObject, m_WorkingContext);
                securitytxtbox.Adapter = m_TransactionSecurityPropertyAdap;
                TextBoxFacade triggeritemid = new TextBoxFacade(this.ItemIDTextBox);
                // The trigger tag adapter gets the core object and the working context, like the
                // transaction security adapter.
                TriggerItemIdTextBoxPropertyAdapter triggeritemidadp = new TriggerItemIdTextBoxPropertyAdapter(this.m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerItemAndConfirmation.TriggerItem"], this.m_CoreObject, this.m_WorkingContext);
                triggeritemid.Adapter = triggeritemidadp;
                TextBoxFacade triggervalue = new TextBoxFacade(this.TriggerValueTextBox);
                // The trigger value adapter gets only the core object, not the working context.
                TriggerValueTextBoxPropertyAdapter triggervalueadapter = new TriggerValueTextBoxPropertyAdapter(this.m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerValue.TriggerValue"], this.m_CoreObject);
                triggervalue.Adapter = triggervalueadapter;
                TextBoxFacade confirmvalue = new TextBoxFacade(this.TriggerConfirmationValueTextBox);
                // The confirmation value adapter is built the same way as the trigger value
                // adapter.
                TriggerConfirmationValueTextBoxPropertyAdapter confirmvalueadapter = new TriggerConfirmationValueTextBoxPropertyAdapter(this.m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerItemAndConfirmation.TriggerConfirmation"], this.m_CoreObject);
                confirmvalue.Adapter = confirmvalueadapter;
                // The deadband box gets its own error provider, registered the same way as the
                // update time box.
                ErrorProvider errorprovider = new ErrorProvider();
                Siemens.Automation.UI.Controls.ErrorProvider.RegisterErrorProvider(ChangeRateTextBox, errorprovider);
            }
        }

        /// <summary>
        /// Updates the UI.
        /// </summary>
        private void UpdateUI()
        {
            // Each label takes its text from a resource key together with an assembly name and a
            // resources base name, so the designer's Text values are replaced by localized
            // strings.
            this.UpdateRateLabel.MultiLanguageText = new MultiLanguageString("COM_UpdateRateColonLabelResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.OpcdaTransferSettingHeaderLabel.MultiLanguageText = new MultiLanguageString("OPCDA_TransferSettingResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.GroupConfigurationGroupBox.MultiLanguageText = new MultiLanguageString("COM_GroupSettingForProviderLabelResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.SendAlwaysAllValuesRadioButton.MultiLanguageText = new MultiLanguageString("COM_SendAlwaysAllValuesResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.SendOnlyChangedValuesRadioButton.MultiLanguageText = new MultiLanguageString("COM_SendOnlyChangedValuesResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.SendValuesAfterRadioButton.MultiLanguageText = new MultiLanguageString("COM_SendValuesAfterResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.ChangeRateLabel.MultiLanguageText = new MultiLanguageString("OPCDA_SettingsDeadbandLabelResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.ItemForTransactionSecurityLabel.MultiLanguageText = new MultiLanguageString("COM_ItemForTransactionSecurityResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.TriggerGroupBox.MultiLanguageText = new MultiLanguageString("COM_ConfigureTriggerResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.ItemIDLabel.MultiLanguageText = new MultiLanguageString("COM_TriggerTagColonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.DataTypeLabel.MultiLanguageText = new MultiLanguageString("COM_DataTypeColonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.TriggerValueLabel.MultiLanguageText = new MultiLanguageString("COM_TriggerValueLabelResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            // The update time box, time unit list, remove button and data type list get no
            // localized text here.
            this.TriggerConfirmationValueLabel.MultiLanguageText = new MultiLanguageString("COM_ConfirmationValueColonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");            
        }

        /// <summary>
        /// Handles the Click event of the RemoveButton control.
        /// </summary>
        /// <param name="sender">Object on which the event is called</param>
        /// <param name="e">event data</param>
        private void RemoveButton_Click(object sender, EventArgs e)
        {
            // The property is cleared through the adapter rather than the text box, so the change
            // goes through the same binding that the constructor set up.
            m_TransactionSecurityPropertyAdap.PropertyValue = string.Empty;
        }

        /// <summary>
        /// Working Context Object
        /// </summary>
        private IWorkingContext m_WorkingContext = null;
        /// <summary>
        /// Core Object
        /// </summary>
        private ICoreObject m_CoreObject = null;
        /// <summary>
        /// Class for UI validation
        /// </summary>
        private ViewAdapter m_ViewAdapter = null;

        /// <summary>
        /// container for the property tags
        /// </summary>
        private IPropertyContainer m_PropCont = null;
        /// <summary>
        ///  Property Adapter for the transaction security text box
        /// </summary>
        private TransactionSecurityTextBoxPropertyAdapter m_TransactionSecurityPropertyAdap;
    }
}
