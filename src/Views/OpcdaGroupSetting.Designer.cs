namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.Views
{
    using Siemens.Automation.UI.Controls;
    partial class OpcdaGroupSetting
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// 
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpcdaGroupSetting));
            this.GroupConfigurationGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.UpdateTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.TimeUnitComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.UpdateRateLabel = new Siemens.Automation.UI.Controls.Label();
            this.SendValuesAfterRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.ChangeRateLabel = new Siemens.Automation.UI.Controls.Label();
            this.SendAlwaysAllValuesRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.ChangeRateTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.SendOnlyChangedValuesRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.ItemForTransactionSecurityTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.RemoveButton = new System.Windows.Forms.Button();
            this.ItemForTransactionSecurityLabel = new Siemens.Automation.UI.Controls.Label();
            this.TriggerGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.DataTypeComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.ItemIDTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.TriggerConfirmationValueTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.TriggerConfirmationValueLabel = new Siemens.Automation.UI.Controls.Label();
            this.TriggerValueTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.TriggerValueLabel = new Siemens.Automation.UI.Controls.Label();
            this.DataTypeLabel = new Siemens.Automation.UI.Controls.Label();
            this.ItemIDLabel = new Siemens.Automation.UI.Controls.Label();
            this.OpcdaTransferSettingHeaderLabel = new Siemens.Automation.UI.Controls.Label();
            this.GroupConfigurationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpdateTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChangeRateTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTransactionSecurityTextBox)).BeginInit();
            this.TriggerGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ItemIDTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerConfirmationValueTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerValueTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupConfigurationGroupBox
            // 
            this.GroupConfigurationGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.GroupConfigurationGroupBox.Controls.Add(this.UpdateTextBox);
            this.GroupConfigurationGroupBox.Controls.Add(this.TimeUnitComboBox);
            this.GroupConfigurationGroupBox.Controls.Add(this.UpdateRateLabel);
            this.GroupConfigurationGroupBox.Controls.Add(this.SendValuesAfterRadioButton);
            this.GroupConfigurationGroupBox.Controls.Add(this.ChangeRateLabel);
            this.GroupConfigurationGroupBox.Controls.Add(this.SendAlwaysAllValuesRadioButton);
            this.GroupConfigurationGroupBox.Controls.Add(this.ChangeRateTextBox);
            this.GroupConfigurationGroupBox.Controls.Add(this.SendOnlyChangedValuesRadioButton);
            this.GroupConfigurationGroupBox.Controls.Add(this.ItemForTransactionSecurityTextBox);
            this.GroupConfigurationGroupBox.Controls.Add(this.RemoveButton);
            this.GroupConfigurationGroupBox.Controls.Add(this.ItemForTransactionSecurityLabel);
            this.GroupConfigurationGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Strong;
            this.GroupConfigurationGroupBox.Location = new System.Drawing.Point(12, 36);
            this.GroupConfigurationGroupBox.Name = "GroupConfigurationGroupBox";
            this.GroupConfigurationGroupBox.Size = new System.Drawing.Size(624, 213);
            this.GroupConfigurationGroupBox.TabIndex = 3;
            this.GroupConfigurationGroupBox.TabStop = false;
            this.GroupConfigurationGroupBox.Text = "Provider settings";
            // 
            // UpdateTextBox
            // 
            this.UpdateTextBox.Location = new System.Drawing.Point(273, 42);
            this.UpdateTextBox.MaxLength = 8;
            this.UpdateTextBox.Name = "UpdateTextBox";
            this.UpdateTextBox.ShouldValidateValue = true;
            this.UpdateTextBox.Size = new System.Drawing.Size(267, 18);
            this.UpdateTextBox.TabIndex = 25;
            this.UpdateTextBox.Text = "1000";
            // 
            // TimeUnitComboBox
            // 
            this.TimeUnitComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.MatchControlWidth;
            this.TimeUnitComboBox.DisplayContextMenu = true;
            this.TimeUnitComboBox.FormattingEnabled = true;
            this.TimeUnitComboBox.ImageList = null;
            this.TimeUnitComboBox.ItemHeight = 12;
            this.TimeUnitComboBox.Items.AddRange(new object[] {
            "ms",
            "secs",
            "mins"});
            this.TimeUnitComboBox.Location = new System.Drawing.Point(546, 42);
            this.TimeUnitComboBox.MaxDropDownItems = 12;
            this.TimeUnitComboBox.MaxLength = 128;
            this.TimeUnitComboBox.MouseHover = false;
            this.TimeUnitComboBox.MultiLanguageText = null;
            this.TimeUnitComboBox.Name = "TimeUnitComboBox";
            this.TimeUnitComboBox.PromptText = null;
            this.TimeUnitComboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("TimeUnitComboBox.SeparatorsList")));
            this.TimeUnitComboBox.ShowPromptText = false;
            this.TimeUnitComboBox.ShowUnitText = false;
            this.TimeUnitComboBox.Size = new System.Drawing.Size(66, 18);
            this.TimeUnitComboBox.TabIndex = 24;
            this.TimeUnitComboBox.Text = "ms";
            this.TimeUnitComboBox.UnitText = null;
            // 
            // UpdateRateLabel
            // 
            this.UpdateRateLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.TwoLines;
            this.UpdateRateLabel.Location = new System.Drawing.Point(12, 42);
            this.UpdateRateLabel.Name = "UpdateRateLabel";
            this.UpdateRateLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.DefaultValue;
            this.UpdateRateLabel.Size = new System.Drawing.Size(257, 18);
            this.UpdateRateLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.UpdateRateLabel.TabIndex = 23;
            this.UpdateRateLabel.Text = "Update rate:";
            this.UpdateRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SendValuesAfterRadioButton
            // 
            this.SendValuesAfterRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 358, 21);
            this.SendValuesAfterRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.TwoLines;
            this.SendValuesAfterRadioButton.Location = new System.Drawing.Point(273, 120);
            this.SendValuesAfterRadioButton.MinimumSize = new System.Drawing.Size(120, 18);
            this.SendValuesAfterRadioButton.Name = "SendValuesAfterRadioButton";
            this.SendValuesAfterRadioButton.Size = new System.Drawing.Size(339, 21);
            this.SendValuesAfterRadioButton.TabIndex = 2;
            this.SendValuesAfterRadioButton.Text = "Send values after";
            this.SendValuesAfterRadioButton.UseVisualStyleBackColor = true;
            // 
            // ChangeRateLabel
            // 
            this.ChangeRateLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.TwoLines;
            this.ChangeRateLabel.Location = new System.Drawing.Point(5, 159);
            this.ChangeRateLabel.Name = "ChangeRateLabel";
            this.ChangeRateLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ChangeRateLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.DefaultValue;
            this.ChangeRateLabel.Size = new System.Drawing.Size(264, 18);
            this.ChangeRateLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.ChangeRateLabel.TabIndex = 22;
            this.ChangeRateLabel.Text = "Deadband(%)- OPC server dependent:\r\n";
            this.ChangeRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SendAlwaysAllValuesRadioButton
            // 
            this.SendAlwaysAllValuesRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 358, 21);
            this.SendAlwaysAllValuesRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.TwoLines;
            this.SendAlwaysAllValuesRadioButton.Location = new System.Drawing.Point(273, 93);
            this.SendAlwaysAllValuesRadioButton.MinimumSize = new System.Drawing.Size(148, 18);
            this.SendAlwaysAllValuesRadioButton.Name = "SendAlwaysAllValuesRadioButton";
            this.SendAlwaysAllValuesRadioButton.Size = new System.Drawing.Size(339, 21);
            this.SendAlwaysAllValuesRadioButton.TabIndex = 1;
            this.SendAlwaysAllValuesRadioButton.Text = "Send always all values";
            this.SendAlwaysAllValuesRadioButton.UseVisualStyleBackColor = true;
            // 
            // ChangeRateTextBox
            // 
            this.ChangeRateTextBox.Location = new System.Drawing.Point(273, 159);
            this.ChangeRateTextBox.MaxLength = 128;
            this.ChangeRateTextBox.Name = "ChangeRateTextBox";
            this.ChangeRateTextBox.ShouldValidateValue = true;
            this.ChangeRateTextBox.Size = new System.Drawing.Size(267, 18);
            this.ChangeRateTextBox.TabIndex = 21;
            this.ChangeRateTextBox.Text = "0";
            // 
            // SendOnlyChangedValuesRadioButton
            // 
            this.SendOnlyChangedValuesRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 365, 21);
            this.SendOnlyChangedValuesRadioButton.Checked = true;
            this.SendOnlyChangedValuesRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.TwoLines;
            this.SendOnlyChangedValuesRadioButton.Location = new System.Drawing.Point(273, 66);
            this.SendOnlyChangedValuesRadioButton.MinimumSize = new System.Drawing.Size(168, 18);
            this.SendOnlyChangedValuesRadioButton.Name = "SendOnlyChangedValuesRadioButton";
            this.SendOnlyChangedValuesRadioButton.Size = new System.Drawing.Size(346, 21);
            this.SendOnlyChangedValuesRadioButton.TabIndex = 0;
            this.SendOnlyChangedValuesRadioButton.TabStop = true;
            this.SendOnlyChangedValuesRadioButton.Text = "Send only changed values";
            this.SendOnlyChangedValuesRadioButton.UseVisualStyleBackColor = true;
            // 
            // ItemForTransactionSecurityTextBox
            // 
            this.ItemForTransactionSecurityTextBox.Location = new System.Drawing.Point(273, 183);
            this.ItemForTransactionSecurityTextBox.MaxLength = 128;
            this.ItemForTransactionSecurityTextBox.Name = "ItemForTransactionSecurityTextBox";
            this.ItemForTransactionSecurityTextBox.ShouldValidateValue = true;
            this.ItemForTransactionSecurityTextBox.Size = new System.Drawing.Size(267, 18);
            this.ItemForTransactionSecurityTextBox.TabIndex = 18;
            this.ItemForTransactionSecurityTextBox.Text = "";
            // 
            // RemoveButton
            // 
            this.RemoveButton.Location = new System.Drawing.Point(546, 180);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(66, 23);
            this.RemoveButton.TabIndex = 19;
            this.RemoveButton.Text = "Remove";
            this.RemoveButton.UseVisualStyleBackColor = true;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // ItemForTransactionSecurityLabel
            // 
            this.ItemForTransactionSecurityLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.TwoLines;
            this.ItemForTransactionSecurityLabel.Location = new System.Drawing.Point(12, 183);
            this.ItemForTransactionSecurityLabel.Name = "ItemForTransactionSecurityLabel";
            this.ItemForTransactionSecurityLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.DefaultValue;
            this.ItemForTransactionSecurityLabel.Size = new System.Drawing.Size(257, 18);
            this.ItemForTransactionSecurityLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.ItemForTransactionSecurityLabel.TabIndex = 17;
            this.ItemForTransactionSecurityLabel.Text = "Item For transaction security:";
            this.ItemForTransactionSecurityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TriggerGroupBox
            // 
            this.TriggerGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.TriggerGroupBox.Controls.Add(this.DataTypeComboBox);
            this.TriggerGroupBox.Controls.Add(this.ItemIDTextBox);
            this.TriggerGroupBox.Controls.Add(this.TriggerConfirmationValueTextBox);
            this.TriggerGroupBox.Controls.Add(this.TriggerConfirmationValueLabel);
            this.TriggerGroupBox.Controls.Add(this.TriggerValueTextBox);
            this.TriggerGroupBox.Controls.Add(this.TriggerValueLabel);
            this.TriggerGroupBox.Controls.Add(this.DataTypeLabel);
            this.TriggerGroupBox.Controls.Add(this.ItemIDLabel);
            this.TriggerGroupBox.ForeColor = System.Drawing.Color.Black;
            this.TriggerGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Strong;
            this.TriggerGroupBox.Location = new System.Drawing.Point(12, 267);
            this.TriggerGroupBox.Name = "TriggerGroupBox";
            this.TriggerGroupBox.Size = new System.Drawing.Size(624, 144);
            this.TriggerGroupBox.TabIndex = 21;
            this.TriggerGroupBox.TabStop = false;
            this.TriggerGroupBox.Text = "Trigger settings";
            // 
            // DataTypeComboBox
            // 
            this.DataTypeComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.MatchControlWidth;
            this.DataTypeComboBox.DisplayContextMenu = true;
            this.DataTypeComboBox.FormattingEnabled = true;
            this.DataTypeComboBox.ImageList = null;
            this.DataTypeComboBox.ItemHeight = 12;
            this.DataTypeComboBox.Location = new System.Drawing.Point(273, 66);
            this.DataTypeComboBox.MaxDropDownItems = 12;
            this.DataTypeComboBox.MaxLength = 128;
            this.DataTypeComboBox.MouseHover = false;
            this.DataTypeComboBox.MultiLanguageText = null;
            this.DataTypeComboBox.Name = "DataTypeComboBox";
            this.DataTypeComboBox.PromptText = null;
            this.DataTypeComboBox.SeparatorsList = null;
            this.DataTypeComboBox.ShowPromptText = false;
            this.DataTypeComboBox.ShowUnitText = false;
            this.DataTypeComboBox.Size = new System.Drawing.Size(203, 18);
            this.DataTypeComboBox.TabIndex = 37;
            this.DataTypeComboBox.UnitText = null;
            // 
            // ItemIDTextBox
            // 
            this.ItemIDTextBox.Location = new System.Drawing.Point(273, 42);
            this.ItemIDTextBox.MaxLength = 128;
            this.ItemIDTextBox.Name = "ItemIDTextBox";
            this.ItemIDTextBox.ShouldValidateValue = true;
            this.ItemIDTextBox.Size = new System.Drawing.Size(203, 18);
            this.ItemIDTextBox.TabIndex = 36;
            this.ItemIDTextBox.Text = "";
            // 
            // TriggerConfirmationValueTextBox
            // 
            this.TriggerConfirmationValueTextBox.Location = new System.Drawing.Point(273, 114);
            this.TriggerConfirmationValueTextBox.MaxLength = 128;
            this.TriggerConfirmationValueTextBox.Name = "TriggerConfirmationValueTextBox";
            this.TriggerConfirmationValueTextBox.ShouldValidateValue = true;
            this.TriggerConfirmationValueTextBox.Size = new System.Drawing.Size(203, 18);
            this.TriggerConfirmationValueTextBox.TabIndex = 35;
            this.TriggerConfirmationValueTextBox.Text = "";
            // 
            // TriggerConfirmationValueLabel
            // 
            this.TriggerConfirmationValueLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.TwoLines;
            this.TriggerConfirmationValueLabel.Location = new System.Drawing.Point(12, 114);
            this.TriggerConfirmationValueLabel.Name = "TriggerConfirmationValueLabel";
            this.TriggerConfirmationValueLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.DefaultValue;
            this.TriggerConfirmationValueLabel.Size = new System.Drawing.Size(257, 18);
            this.TriggerConfirmationValueLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.TriggerConfirmationValueLabel.TabIndex = 34;
            this.TriggerConfirmationValueLabel.Text = "Confirmation value:";
            this.TriggerConfirmationValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TriggerValueTextBox
            // 
            this.TriggerValueTextBox.Location = new System.Drawing.Point(273, 90);
            this.TriggerValueTextBox.MaxLength = 128;
            this.TriggerValueTextBox.Name = "TriggerValueTextBox";
            this.TriggerValueTextBox.ShouldValidateValue = true;
            this.TriggerValueTextBox.Size = new System.Drawing.Size(203, 18);
            this.TriggerValueTextBox.TabIndex = 33;
            this.TriggerValueTextBox.Text = "";
            // 
            // TriggerValueLabel
            // 
            this.TriggerValueLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.TwoLines;
            this.TriggerValueLabel.Location = new System.Drawing.Point(12, 90);
            this.TriggerValueLabel.Name = "TriggerValueLabel";
            this.TriggerValueLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.DefaultValue;
            this.TriggerValueLabel.Size = new System.Drawing.Size(257, 18);
            this.TriggerValueLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.TriggerValueLabel.TabIndex = 32;
            this.TriggerValueLabel.Text = "Trigger value:";
            this.TriggerValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DataTypeLabel
            // 
            this.DataTypeLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.TwoLines;
            this.DataTypeLabel.Location = new System.Drawing.Point(12, 66);
            this.DataTypeLabel.Name = "DataTypeLabel";
            this.DataTypeLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.DefaultValue;
            this.DataTypeLabel.Size = new System.Drawing.Size(257, 18);
            this.DataTypeLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.DataTypeLabel.TabIndex = 27;
            this.DataTypeLabel.Text = "Data type:";
            this.DataTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ItemIDLabel
            // 
            this.ItemIDLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.TwoLines;
            this.ItemIDLabel.Location = new System.Drawing.Point(12, 42);
            this.ItemIDLabel.Name = "ItemIDLabel";
            this.ItemIDLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.DefaultValue;
            this.ItemIDLabel.Size = new System.Drawing.Size(257, 18);
            this.ItemIDLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.ItemIDLabel.TabIndex = 18;
            this.ItemIDLabel.Text = "Trigger tag:";
            this.ItemIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OPCDATransferSettingHeaderLabel
            // 
            this.OpcdaTransferSettingHeaderLabel.Font = new System.Drawing.Font("Siemens TIA Portal Basic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.OpcdaTransferSettingHeaderLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.TwoLines;
            this.OpcdaTransferSettingHeaderLabel.Location = new System.Drawing.Point(12, 12);
            this.OpcdaTransferSettingHeaderLabel.Name = "OPCDATransferSettingHeaderLabel";
            this.OpcdaTransferSettingHeaderLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.DefaultValue;
            this.OpcdaTransferSettingHeaderLabel.Size = new System.Drawing.Size(553, 18);
            this.OpcdaTransferSettingHeaderLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.OpcdaTransferSettingHeaderLabel.TabIndex = 36;
            this.OpcdaTransferSettingHeaderLabel.Text = "OPCDA_SettingPoviderResX";
            // 
            // OPCDAGroupSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.Controls.Add(this.OpcdaTransferSettingHeaderLabel);
            this.Controls.Add(this.TriggerGroupBox);
            this.Controls.Add(this.GroupConfigurationGroupBox);
            this.Name = "OPCDAGroupSetting";
            this.Size = new System.Drawing.Size(648, 423);
            this.GroupConfigurationGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UpdateTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChangeRateTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTransactionSecurityTextBox)).EndInit();
            this.TriggerGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ItemIDTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerConfirmationValueTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerValueTextBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private GroupBox GroupConfigurationGroupBox;
        private Label ChangeRateLabel;
        private TextBox ChangeRateTextBox;
        private TextBox ItemForTransactionSecurityTextBox;
        private System.Windows.Forms.Button RemoveButton;
        private Label ItemForTransactionSecurityLabel;
        private GroupBox TriggerGroupBox;
        private TextBox TriggerConfirmationValueTextBox;
        private Label TriggerConfirmationValueLabel;
        private TextBox TriggerValueTextBox;
        private Label TriggerValueLabel;
        private Label DataTypeLabel;
        private Label ItemIDLabel;
        private TextBox ItemIDTextBox;
        private RadioButton SendValuesAfterRadioButton;
        private RadioButton SendAlwaysAllValuesRadioButton;
        private RadioButton SendOnlyChangedValuesRadioButton;
        private TextBox UpdateTextBox;
        private ComboBox TimeUnitComboBox;
        private Label UpdateRateLabel;
        private ComboBox DataTypeComboBox;
        private Label OpcdaTransferSettingHeaderLabel;
    }
}
