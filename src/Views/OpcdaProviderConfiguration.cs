/*
 * User control that edits an OPC DA object's OPC server and node name. The constructor builds the
 * controls, sets their localized texts and then binds the two text boxes to the object's property
 * container. The node name box is bound through its Tag and a ViewAdapter, and the OPC server box
 * through its own TextBoxFacade and OpcServerTextBoxPropertyAdapter. Binding only happens when the
 * object supplies an IPropertyContainer.
 */
using System;
using System.ComponentModel;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.Views
{
	public class OpcdaProviderConfiguration : UserControl
    {
        /// <summary>
        /// The object whose properties this view shows; it is set once in the constructor.
        /// </summary>
        private ICoreObject m_CoreObject = null;
        /// <summary>
        /// Stays null when the core object supplies no property container.
        /// </summary>
        private ViewAdapter m_ViewAdapter = null;
       
        /// <summary>
        /// View to  hold all the controls
        /// </summary>
        public OpcdaProviderConfiguration(ICoreObject _coreObj)
        {
            // This must run first, because UpdateUI and the Tag assignment below use the controls
            // it creates.
            InitializeComponent();
            m_CoreObject = _coreObj;
            // Precondition: _coreObj must not be null, because UpdateUI calls GetObjectType on it
            // before the null check below.
            UpdateUI();

            // A direct cast, so an object that does not implement IServiceProvider throws
            // InvalidCastException here.
            IServiceProvider sp = (IServiceProvider)_coreObj;
            if (m_CoreObject != null)
            {
                // With the as operator, a missing or mismatched service yields null, and both
                // binding blocks are then skipped.
                IPropertyContainer pc = sp.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
               
                if (pc != null)
                {
                    //Set tag of the binded control.
                    //For Example: for NodeNameTextbox ==> "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.NodeName"
                    NodeNameTextBox.Tag = ViewIDs.NodeName;
                    
                    //Create facade for those who have tag.
                    m_ViewAdapter = new ViewAdapter();
                    // The Tag is set just before this call so that the node name box gets a
                    // facade; OpcServerTextBox has no Tag and is bound separately below.
                    m_ViewAdapter.CreateFacades(this, pc);
                }

                if (pc != null)
                {
                    //Create facade for OPC Server
                    TextBoxFacade opcServerTextBoxFacade = new TextBoxFacade(OpcServerTextBox);
                    // The adapter is built from the container's OPC server property together with
                    // the core object, instead of using the plain Tag binding.
                    OpcServerTextBoxPropertyAdapter opcServerAdapter =
                        new OpcServerTextBoxPropertyAdapter(pc[ViewIDs.OpcServerName], m_CoreObject);
                    opcServerTextBoxFacade.Adapter = opcServerAdapter;
                }
            }
        }

        private void UpdateUI()
        {
            // Consumer data objects get the consumer caption on the group box, and any other type
            // gets the provider caption; the header and the two field labels are the same in both
            // cases.
            if (m_CoreObject.GetObjectType().IsTypeOf(ViewIDs.OpcdaConsumerData))
            {
                this.ConfigureOPCDAGroupBox.MultiLanguageText = new MultiLanguageString("OPCDA_ConfigConsumerOPCServerLabelResX",
                                                                                        "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            }
            else
            {
                this.ConfigureOPCDAGroupBox.MultiLanguageText = new MultiLanguageString("OPCDA_ConfigProviderOPCServerLabelResX",
                                                                                       "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            }
            this.ProviderConfigurationHeaderLabel.MultiLanguageText = new MultiLanguageString("OPCDA_ConfigurationProviderResX",
                                                                                              "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.OpcServerLabel.MultiLanguageText = new MultiLanguageString("OPCDA_OPCServerLabelResX",
                                                                            "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.NodeNameLabel.MultiLanguageText = new MultiLanguageString("OPCDA_NodeNameLabelResX",
                                                                           "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the controls at fixed pixel positions (AutoScaleMode.None), and the Text values
        /// set here are replaced by UpdateUI's localized strings. Note that OpcServerTextBox's Name
        /// is "OPCServerTextBox", which differs from the field name.
        /// </summary>
        private void InitializeComponent()
        {
            this.NodeNameTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.ConfigureOPCDAGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.NodeNameLabel = new Siemens.Automation.UI.Controls.Label();
            this.OpcServerTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.OpcServerLabel = new Siemens.Automation.UI.Controls.Label();
            this.ProviderConfigurationHeaderLabel = new Siemens.Automation.UI.Controls.Label();
            ((System.ComponentModel.ISupportInitialize)(this.NodeNameTextBox)).BeginInit();
            this.ConfigureOPCDAGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpcServerTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // NodeNameTextBox
            // 
            this.NodeNameTextBox.Location = new System.Drawing.Point(431, 66);
            this.NodeNameTextBox.MaxLength = 128;
            this.NodeNameTextBox.Name = "NodeNameTextBox";
            this.NodeNameTextBox.ShouldValidateValue = true;
            this.NodeNameTextBox.Size = new System.Drawing.Size(496, 18);
            this.NodeNameTextBox.TabIndex = 3;
            this.NodeNameTextBox.Text = "";
            // 
            // ConfigureOPCDAGroupBox
            // 
            this.ConfigureOPCDAGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.ConfigureOPCDAGroupBox.Controls.Add(this.NodeNameTextBox);
            this.ConfigureOPCDAGroupBox.Controls.Add(this.NodeNameLabel);
            this.ConfigureOPCDAGroupBox.Controls.Add(this.OpcServerTextBox);
            this.ConfigureOPCDAGroupBox.Controls.Add(this.OpcServerLabel);
            this.ConfigureOPCDAGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Heading0;
            this.ConfigureOPCDAGroupBox.Location = new System.Drawing.Point(12, 36);
            this.ConfigureOPCDAGroupBox.Name = "ConfigureOPCDAGroupBox";
            this.ConfigureOPCDAGroupBox.Size = new System.Drawing.Size(936, 96);
            this.ConfigureOPCDAGroupBox.TabIndex = 1;
            this.ConfigureOPCDAGroupBox.TabStop = false;
            this.ConfigureOPCDAGroupBox.Tag = "";
            // 
            // NodeNameLabel
            // 
            this.NodeNameLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.NodeNameLabel.Location = new System.Drawing.Point(12, 66);
            this.NodeNameLabel.Name = "NodeNameLabel";
            this.NodeNameLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
            this.NodeNameLabel.Size = new System.Drawing.Size(413, 18);
            this.NodeNameLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.ControlTitle;
            this.NodeNameLabel.TabIndex = 2;
            this.NodeNameLabel.Text = "Node name:";
            this.NodeNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OpcServerTextBox
            // 
            this.OpcServerTextBox.Location = new System.Drawing.Point(431, 42);
            this.OpcServerTextBox.MaxLength = 128;
            this.OpcServerTextBox.Name = "OPCServerTextBox";
            this.OpcServerTextBox.ShouldValidateValue = true;
            this.OpcServerTextBox.Size = new System.Drawing.Size(496, 18);
            this.OpcServerTextBox.TabIndex = 1;
            this.OpcServerTextBox.Text = "";
            // 
            // OpcServerLabel
            // 
            this.OpcServerLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.OpcServerLabel.Location = new System.Drawing.Point(12, 42);
            this.OpcServerLabel.Name = "OPCServerLabel";
            this.OpcServerLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
            this.OpcServerLabel.Size = new System.Drawing.Size(413, 18);
            this.OpcServerLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.ControlTitle;
            this.OpcServerLabel.TabIndex = 0;
            this.OpcServerLabel.Text = "OPC server:";
            this.OpcServerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ProviderConfigurationHeaderLabel
            // 
            this.ProviderConfigurationHeaderLabel.Font = new System.Drawing.Font("Siemens TIA Portal Basic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ProviderConfigurationHeaderLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.ProviderConfigurationHeaderLabel.Location = new System.Drawing.Point(12, 12);
            this.ProviderConfigurationHeaderLabel.Name = "ProviderConfigurationHeaderLabel";
            this.ProviderConfigurationHeaderLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
            this.ProviderConfigurationHeaderLabel.Size = new System.Drawing.Size(927, 18);
            this.ProviderConfigurationHeaderLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.ControlTitle;
            this.ProviderConfigurationHeaderLabel.TabIndex = 35;
            this.ProviderConfigurationHeaderLabel.Text = "OPCDA_ConfigurationProviderResX";
            // 
            // OPCDAProviderConfiguration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.Controls.Add(this.ProviderConfigurationHeaderLabel);
            this.Controls.Add(this.ConfigureOPCDAGroupBox);
            this.Name = "OPCDAProviderConfiguration";
            this.Size = new System.Drawing.Size(961, 144);
            ((System.ComponentModel.ISupportInitialize)(this.NodeNameTextBox)).EndInit();
            this.ConfigureOPCDAGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OpcServerTextBox)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Created in InitializeComponent; the two text boxes each accept at most 128 characters.
        /// </summary>
        Siemens.Automation.UI.Controls.TextBox NodeNameTextBox;
        Siemens.Automation.UI.Controls.GroupBox ConfigureOPCDAGroupBox;
        Siemens.Automation.UI.Controls.Label NodeNameLabel;
        Siemens.Automation.UI.Controls.TextBox OpcServerTextBox;
        Siemens.Automation.UI.Controls.Label OpcServerLabel;
        Siemens.Automation.UI.Controls.Label ProviderConfigurationHeaderLabel;
        #endregion
	}
}
