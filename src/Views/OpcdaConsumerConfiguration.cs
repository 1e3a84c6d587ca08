/*
 * Builds a configuration page with a provider configuration control at the top and two settings
 * group boxes below it. The constructor gets a property container from the core object and binds
 * the data type, asynchronous write and transaction count controls to it through a view adapter,
 * using each control's Tag as the key. It then adds the provider control, moves the group boxes
 * beneath it, binds the item ID text box through its own adapter, and swaps every caption for a
 * resource-backed multi-language text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.Views;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.Views
{
	public class OpcdaConsumerConfiguration : Siemens.Automation.UI.Controls.UserControl
    {
        private OpcdaProviderConfiguration m_OpcDaProviderConfig;
        private ICoreObject m_CoreObject;
        private IWorkingContext m_WorkingContext;

        /// <summary>
        /// Created only when the core object yields a property container; otherwise it stays null.
        /// </summary>
        private ViewAdapter m_ViewAdapter;
        private IPropertyContainer m_PropertyContainer;

        private IContainer components;
        private GroupBox OpcdaBadQualitySettingsGroupBox;
        private TextBox ItemIDTextBox;
        private Label DataTypeLabel;
        private ComboBox DataTypeComboBox;
        private GroupBox OpcdaAsyncTransferConfGroupBox;
        private TextBox NumberofTransactionTextBox;
        private Label NumberofTransactionLabel;
        private CheckBox AsyncWriteCheckBox;
        private Label ItemIDLabel;
        private Label ConsumerConfigurationHeaderLabel;

        public OpcdaConsumerConfiguration(IWorkingContext _workingContext, ICoreObject _coreObj)
        {
            InitializeComponent();
            m_CoreObject = _coreObj;
            m_WorkingContext = _workingContext;
            var serviceProvider = (IServiceProvider)_coreObj;
            if (serviceProvider != null)
            {
               // If the service is missing, m_PropertyContainer stays null and the tag setup and
               // facade creation below are skipped.
               m_PropertyContainer = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
               if (m_PropertyContainer != null)
               {
               		//set tag
                   DataTypeComboBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType";
                   // Each tag is the full name of the property its control is bound to, in the
                   // same form as the ItemID key used further down. All tags are set before
                   // CreateFacades receives this control.
                   AsyncWriteCheckBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IAsyncWrite.AsyncWrite";
                   NumberofTransactionTextBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.INumberOfTransaction.NumberOfTransaction";

                   //create facades based on property container
	               m_ViewAdapter = new ViewAdapter();
	               m_ViewAdapter.CreateFacades(this, m_PropertyContainer);
	            }
            }
            //register error provider
            ErrorProvider.RegisterErrorProvider(NumberofTransactionTextBox, new ErrorProvider());

            //add provider tab
           m_OpcDaProviderConfig = new OpcdaProviderConfiguration(_coreObj);
           Controls.Add(m_OpcDaProviderConfig);
           m_OpcDaProviderConfig.Location = new Point(0,0);
	       
            //Move controls accordingly
            OpcdaBadQualitySettingsGroupBox.Location = new Point(12, m_OpcDaProviderConfig.Height);
            // Stacks the groups below the provider control, with a 12-pixel gap between them. For
            // a provider height of 130, the bad-quality group starts at y 130 and this one at 130
            // + 108 + 12 = 250, replacing the designer positions 140 and 260.
            OpcdaAsyncTransferConfGroupBox.Location = new Point(12, (m_OpcDaProviderConfig.Height + OpcdaBadQualitySettingsGroupBox.Size.Height + 12));
            
            //set itemid text box facade
            var itemIdTextBoxFacade = new TextBoxFacade(ItemIDTextBox);
            // The item ID is not bound through the tag-based facades. Its adapter is built from
            // the ItemID property entry plus the core object and working context.
            var itemIdPropertyAdapter = new ItemIdTextBoxPropertyAdapter(m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IItemID.ItemID"],
                                                                 m_CoreObject, m_WorkingContext);
            itemIdTextBoxFacade.Adapter = itemIdPropertyAdapter;


            // Runs last so the resource-backed texts replace the placeholder texts set in
            // InitializeComponent.
            UpdateUI();
        }
        private void UpdateUI()
        {
     		ConsumerConfigurationHeaderLabel.MultiLanguageText = new MultiLanguageString("OPCDA_ConfigurationConsumerResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
			OpcdaBadQualitySettingsGroupBox.MultiLanguageText = new MultiLanguageString("COM_BadQualityConfigurationGroupBoxResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
			OpcdaAsyncTransferConfGroupBox.MultiLanguageText = new MultiLanguageString("COM_AsyncTransferConfigurationLabelResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
 			ItemIDLabel.MultiLanguageText = new MultiLanguageString("COM_BadQualityItemIDLabelResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
 			DataTypeLabel.MultiLanguageText = new MultiLanguageString("COM_DataTypeColonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
 			AsyncWriteCheckBox.MultiLanguageText = new MultiLanguageString("COM_AsynWriteCheckBoxResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
 			NumberofTransactionLabel.MultiLanguageText = new MultiLanguageString("COM_ConsumerConfigTransResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
 		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and the text boxes held in BeginInit until every property is set,
        /// then resumed once at the end. The constructor later moves the group boxes from the
        /// locations set here.
        /// </summary>
        private void InitializeComponent()
        {
            OpcdaBadQualitySettingsGroupBox = new GroupBox();
            ItemIDLabel = new Label();
            DataTypeComboBox = new ComboBox();
            ItemIDTextBox = new TextBox();
            DataTypeLabel = new Label();
            OpcdaAsyncTransferConfGroupBox = new GroupBox();
            NumberofTransactionTextBox = new TextBox();
            NumberofTransactionLabel = new Label();
            AsyncWriteCheckBox = new CheckBox();
            ConsumerConfigurationHeaderLabel = new Label();
            OpcdaBadQualitySettingsGroupBox.SuspendLayout();
            ((ISupportInitialize)ItemIDTextBox).BeginInit();
            OpcdaAsyncTransferConfGroupBox.SuspendLayout();
            ((ISupportInitialize)NumberofTransactionTextBox).BeginInit();
            SuspendLayout();
            //
            // OpcdaBadQualitySettingsGroupBox
            //
            OpcdaBadQualitySettingsGroupBox.BackColor = Color.FromArgb(204, 204, 204);
            OpcdaBadQualitySettingsGroupBox.Controls.Add(ItemIDLabel);
            OpcdaBadQualitySettingsGroupBox.Controls.Add(DataTypeComboBox);
            OpcdaBadQualitySettingsGroupBox.Controls.Add(ItemIDTextBox);
            OpcdaBadQualitySettingsGroupBox.Controls.Add(DataTypeLabel);
            OpcdaBadQualitySettingsGroupBox.GroupBoxStyle = GroupBoxStyles.Header;
            OpcdaBadQualitySettingsGroupBox.Location = new Point(12, 140);
            OpcdaBadQualitySettingsGroupBox.Name = "OPCDABadQualitySettingsGroupBox";
            OpcdaBadQualitySettingsGroupBox.Size = new Size(936, 108);
            OpcdaBadQualitySettingsGroupBox.TabIndex = 0;
            OpcdaBadQualitySettingsGroupBox.TabStop = false;
            OpcdaBadQualitySettingsGroupBox.Text = "Configuration for bad quality item";
            //
            // ItemIDLabel
            //
            ItemIDLabel.LabelLines = LabelLine.SingleLine;
            ItemIDLabel.Location = new Point(12, 54);
            ItemIDLabel.Name = "ItemIDLabel";
            ItemIDLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ItemIDLabel.SchemaType = SchemaType.Standard;
            ItemIDLabel.Size = new Size(413, 18);
            ItemIDLabel.Style = LabelStyle.Normal;
            ItemIDLabel.TabIndex = 31;
            ItemIDLabel.Text = "Configure a Variable for number of transaction errors:";
            ItemIDLabel.TextAlign = ContentAlignment.MiddleRight;
            //
            // DataTypeComboBox
            //
            DataTypeComboBox.ComoBoxDropDownListWidth = ComboBoxDropDownListWidth.AutoSize;
            DataTypeComboBox.DisplayContextMenu = true;
            DataTypeComboBox.FormattingEnabled = true;
            DataTypeComboBox.ImageList = null;
            DataTypeComboBox.ItemHeight = 12;
            DataTypeComboBox.Location = new Point(431, 78);
            DataTypeComboBox.MaxDropDownItems = 12;
            DataTypeComboBox.MaxLength = 128;
            DataTypeComboBox.MouseHover = false;
            DataTypeComboBox.MultiLanguageText = null;
            DataTypeComboBox.Name = "DataTypeComboBox";
            DataTypeComboBox.PromptText = null;
            DataTypeComboBox.SeparatorsList = null;
            DataTypeComboBox.ShowPromptText = false;
            DataTypeComboBox.ShowUnitText = false;
            DataTypeComboBox.Size = new Size(491, 18);
            DataTypeComboBox.TabIndex = 30;
            DataTypeComboBox.UnitText = null;
            //
            // ItemIDTextBox
            //
            ItemIDTextBox.Location = new Point(431, 54);
            ItemIDTextBox.MaxLength = 128;
            ItemIDTextBox.Name = "ItemIDTextBox";
            ItemIDTextBox.ShortcutsEnabled = false;
            ItemIDTextBox.ShouldValidateValue = true;
            ItemIDTextBox.Size = new Size(491, 18);
            ItemIDTextBox.TabIndex = 25;
            ItemIDTextBox.Text = "";
            //
            // DataTypeLabel
            //
            DataTypeLabel.LabelLines = LabelLine.SingleLine;
            DataTypeLabel.Location = new Point(12, 78);
            DataTypeLabel.Name = "DataTypeLabel";
            DataTypeLabel.SchemaType = SchemaType.Standard;
            DataTypeLabel.Size = new Size(413, 18);
            DataTypeLabel.Style = LabelStyle.Normal;
            DataTypeLabel.TabIndex = 1;
            DataTypeLabel.Text = "Data type:";
            DataTypeLabel.TextAlign = ContentAlignment.MiddleRight;
            //
            // OpcdaAsyncTransferConfGroupBox
            //
            OpcdaAsyncTransferConfGroupBox.BackColor = Color.FromArgb(204, 204, 204);
            OpcdaAsyncTransferConfGroupBox.Controls.Add(NumberofTransactionTextBox);
            OpcdaAsyncTransferConfGroupBox.Controls.Add(NumberofTransactionLabel);
            OpcdaAsyncTransferConfGroupBox.Controls.Add(AsyncWriteCheckBox);
            OpcdaAsyncTransferConfGroupBox.GroupBoxStyle = GroupBoxStyles.Header;
            OpcdaAsyncTransferConfGroupBox.Location = new Point(12, 260);
            OpcdaAsyncTransferConfGroupBox.Name = "OPCDAAsyncTransferConfGroupBox";
            OpcdaAsyncTransferConfGroupBox.Size = new Size(936, 108);
            OpcdaAsyncTransferConfGroupBox.TabIndex = 1;
            OpcdaAsyncTransferConfGroupBox.TabStop = false;
            OpcdaAsyncTransferConfGroupBox.Text = "Asynchrounous transfer configuration";
            //
            // NumberofTransactionTextBox
            //
            NumberofTransactionTextBox.Location = new Point(431, 78);
            NumberofTransactionTextBox.MaxLength = 128;
            NumberofTransactionTextBox.Name = "NumberofTransactionTextBox";
            NumberofTransactionTextBox.ShouldValidateValue = true;
            NumberofTransactionTextBox.Size = new Size(491, 18);
            NumberofTransactionTextBox.TabIndex = 29;
            NumberofTransactionTextBox.Text = "";
            //
            // NumberofTransactionLabel
            //
            NumberofTransactionLabel.LabelLines = LabelLine.SingleLine;
            NumberofTransactionLabel.Location = new Point(12, 78);
            NumberofTransactionLabel.Name = "NumberofTransactionLabel";
            NumberofTransactionLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            NumberofTransactionLabel.SchemaType = SchemaType.Standard;
            NumberofTransactionLabel.Size = new Size(413, 18);
            NumberofTransactionLabel.Style = LabelStyle.Normal;
            NumberofTransactionLabel.TabIndex = 28;
            NumberofTransactionLabel.Text = "Maximum number of outstanding write transaction:";
            NumberofTransactionLabel.TextAlign = ContentAlignment.MiddleRight;
            //
            // AsyncWriteCheckBox
            //
            AsyncWriteCheckBox.AreaRectangle = new Rectangle(0, 0, 325, 21);
            AsyncWriteCheckBox.CausesValidation = false;
            AsyncWriteCheckBox.LabelLines = LabelLine.SingleLine;
            AsyncWriteCheckBox.Location = new Point(431, 42);
            AsyncWriteCheckBox.Name = "AsyncWriteCheckBox";
            AsyncWriteCheckBox.ReadOnly = false;
            AsyncWriteCheckBox.Size = new Size(306, 21);
            AsyncWriteCheckBox.TabIndex = 27;
            AsyncWriteCheckBox.Text = "Write asynchronous";
            AsyncWriteCheckBox.UseVisualStyleBackColor = true;
            //
            // ConsumerConfigurationHeaderLabel
            //
            ConsumerConfigurationHeaderLabel.Font = new Font("Siemens TIA Portal Basic", 14f, FontStyle.Bold, GraphicsUnit.Pixel);
            ConsumerConfigurationHeaderLabel.LabelLines = LabelLine.SingleLine;
            ConsumerConfigurationHeaderLabel.Location = new Point(12, 12);
            ConsumerConfigurationHeaderLabel.Name = "ConsumerConfigurationHeaderLabel";
            ConsumerConfigurationHeaderLabel.SchemaType = SchemaType.Standard;
            ConsumerConfigurationHeaderLabel.Size = new Size(936, 18);
            ConsumerConfigurationHeaderLabel.Style = LabelStyle.Normal;
            ConsumerConfigurationHeaderLabel.TabIndex = 36;
            ConsumerConfigurationHeaderLabel.Text = "OPCDA_ConfigurationConsumerResX";
            //
            // OpcdaConsumerConfiguration
            //
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            AutoScroll = true;
            BackColor = Color.FromArgb(234, 234, 234);
            Controls.Add(ConsumerConfigurationHeaderLabel);
            Controls.Add(OpcdaAsyncTransferConfGroupBox);
            Controls.Add(OpcdaBadQualitySettingsGroupBox);
            Name = "OPCDAConsumerConfiguration";
            Size = new Size(960, 381);
            OpcdaBadQualitySettingsGroupBox.ResumeLayout(false);
            ((ISupportInitialize)ItemIDTextBox).EndInit();
            OpcdaAsyncTransferConfGroupBox.ResumeLayout(false);
            ((ISupportInitialize)NumberofTransactionTextBox).EndInit();
            ResumeLayout(false);
        }
    }
}
