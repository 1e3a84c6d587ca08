/*
 * A configuration view for one OPC DA provider or consumer connection: it finds the connected OPC
 * server, embeds an item browser for it, and writes the chosen item's ID, data type and array flag
 * into the connection's properties. The constructor tells provider from consumer by the core
 * object's type and follows the matching link from the grandparent object to the object holding
 * the server name, node name and class ID. Changes to the server name or node name clear the
 * stored mapping and re-point the browser. Items picked in the browser come back through
 * OpcItemSelectedCallbackFunc, which filters them by access rights before writing.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.Views
{
    using System;
    using System.ComponentModel;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.UI.Controls;
    using Common = Siemens.Welrator.Hmi.WinCCIDB.Common;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
    using Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic;

    /// <summary>
    /// Class OpcdaProviderConsumerConnectionMapping
    /// </summary>
    /// <seealso cref="Siemens.Automation.UI.Controls.UserControl" />
    public class OpcdaProviderConsumerConnectionMapping : UserControl
    {
        /// <summary>
        /// The OPC da item browser
        /// </summary>
        private OpcdaItemBrowser m_ItemBrowser;

        /// <summary>
        /// The Selected object
        /// </summary>
        private ICoreObject m_CoreObject;

        /// <summary>
        /// The Parent object
        /// </summary>
        private ICoreObject m_ParentCoreObject;

        /// <summary>
        /// The working context
        /// </summary>
        private IWorkingContext m_WorkingContext;

        /// <summary>
        /// The view adapter
        /// </summary>
        private ViewAdapter m_ViewAdapter;

        /// <summary>
        /// The OPCDAItemIDAdapter
        /// </summary>
        private IPropertyAdapter m_OpcDaItemIdMappingConfigAdapter;

        /// <summary>
        /// The OPCDADataTypeAdapter
        /// </summary>
        private IPropertyAdapter m_OpcDaDataTypeMappingConfigAdapter;

        /// <summary>
        /// The OPCDAOPCServerAdapter
        /// </summary>
        private IPropertyAdapter m_OpcDaOpcServerConfigAdapter;

        /// <summary>
        /// The OPCDANodeNameAdapter
        /// </summary>
        private IPropertyAdapter m_OpcDaNodeNameConfigAdapter;

        /// <summary>
        /// The OPCDAClassIdAdapter
        /// </summary>
        private IPropertyAdapter m_OpcDaClassIdConfigAdapter;

        /// <summary>
        /// The m_propertyContainer
        /// </summary>
        private IPropertyContainer m_PropertyContainer;

        /// <summary>
        /// The m_opcServerName
        /// </summary>
        private string m_OpcServerName = string.Empty;

        /// <summary>
        /// The m_opcDaNodeName
        /// </summary>
        private string m_OpcDaNodeName = string.Empty;

        /// <summary>
        /// The array handling adapter
        /// </summary>
        private CheckBoxFacade m_ArrayCheckBoxFacade;

        /// <summary>
        /// The is type of provider
        /// </summary>
        private bool m_IsProvider;

        /// <summary>
        /// The string of class ID 
        /// </summary>
        private string m_OpcDaClassId = string.Empty;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Siemens.Automation.UI.Controls.GroupBox OpcItemBrowserGroupBox;
        /// <summary>
        /// Header whose multi-language text UpdateUI sets to the provider or consumer caption.
        /// </summary>
        private Siemens.Automation.UI.Controls.Label OpcdaConnectionMappingLabelHeader;
        /// <summary>
        /// Host panel; the constructor adds the item browser here, filling it.
        /// </summary>
        private Siemens.Automation.UI.Controls.Panel OpcdaItemBrowserPanel;
        private Siemens.Automation.UI.Controls.GroupBox DataValuesGroupBox;
        /// <summary>
        /// Shows the item ID; it carries the item-ID key as Tag, and every text change is copied
        /// into the core object's name by ColumnNameTextBox_TextChanged.
        /// </summary>
        private Siemens.Automation.UI.Controls.TextBox ColumnNameTextBox;
        /// <summary>
        /// Bound to the connection's array-type property through m_ArrayCheckBoxFacade and an
        /// ArrayTypeCheckBoxAdapter, not through the Tag mechanism.
        /// </summary>
        private Siemens.Automation.UI.Controls.CheckBox ArrayTypeCheckBox;
        /// <summary>
        /// Carries the data-type key as Tag so it can be matched to that property.
        /// </summary>
        private Siemens.Automation.UI.Controls.ComboBox DataTypeComboBox;
        private Siemens.Automation.UI.Controls.Label DataTypeLabel;
        private Siemens.Automation.UI.Controls.Label ItemIDLabel;

        /// <summary>
        /// Initializes a new instance of the <see cref="OpcdaProviderConsumerConnectionMapping" /> class.
        /// </summary>
        /// <param name="_workingContext">The working context.</param>
        /// <param name="_coreObj">The core object.</param>
        public OpcdaProviderConsumerConnectionMapping(IWorkingContext _workingContext, ICoreObject _coreObj)
        {
            // Must run first, because the steps below set Tags on these controls, hand them to the
            // view adapter and add the browser to the panel.
            this.InitializeComponent();

            this.m_CoreObject = _coreObj;
            this.m_WorkingContext = _workingContext;

            // The core object is cast to a service provider so its property container can be
            // requested.
            IServiceProvider serviceProvider = (IServiceProvider)_coreObj;

            if (serviceProvider != null)
            {
                this.m_PropertyContainer = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;

                if (this.m_PropertyContainer != null)
                {
                    // These Tag strings are the same keys used below to fetch the item-ID and
                    // data-type adapters, and they are set before CreateFacades is given this
                    // control and the container.
                    this.ColumnNameTextBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IItemID.ItemID";
                    this.DataTypeComboBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType";
                    this.m_ViewAdapter = new ViewAdapter();
                    // The view adapter is kept so Dispose can release what it created.
                    this.m_ViewAdapter.CreateFacades(this, this.m_PropertyContainer);
                }

                // The item-ID and data-type adapters are the targets the browser callback writes
                // into.
                this.m_OpcDaItemIdMappingConfigAdapter = this.m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IItemID.ItemID"];
                this.m_OpcDaDataTypeMappingConfigAdapter = this.m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType"];
                // The connection object's grandparent is the starting point for the link lookup
                // that reaches the object holding the OPC server settings.
                this.m_ParentCoreObject = this.m_CoreObject.GetParent().GetParent();

                ////Core object retrieving Data Link from HMI Item              
                if (this.m_CoreObject.GetObjectType().IsTypeOf("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDAProviderConnectionData"))
                {
                    // Provider connections follow the provider link; the linked object's property
                    // container supplies the server name, node name and class ID.
                    this.m_ParentCoreObject = this.m_ParentCoreObject.GetLinkedObject("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Provider", GetLinkedObjectsFlags.ToTargetObject | GetLinkedObjectsFlags.FromSourceObject);
                    ////Cast to serviceProvider to gets the Data from the server
                    serviceProvider = (IServiceProvider)this.m_ParentCoreObject;

                    ////PropertyContainer
                    IPropertyContainer propertyContainer = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                    this.m_OpcDaOpcServerConfigAdapter = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.OPCServer"];
                    this.m_OpcDaNodeNameConfigAdapter = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.NodeName"];
                    this.m_OpcDaClassIdConfigAdapter = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.CLSID"];
                    // Server name and node name changes share one handler; the class ID has no
                    // subscription and is only re-read when that handler runs.
                    this.m_OpcDaOpcServerConfigAdapter.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(this.OPCDAOPCServerConfigAdapter_PropertyChanged_provider);
                    this.m_OpcDaNodeNameConfigAdapter.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(this.OPCDAOPCServerConfigAdapter_PropertyChanged_provider);
                    // Set before UpdateUI and before any callback arrives, since both the captions
                    // and the access-right filtering depend on it.
                    this.m_IsProvider = true;
                    // The facade gets an adapter over the connection's own array-type property,
                    // not the linked server object's.
                    this.m_ArrayCheckBoxFacade = new CheckBoxFacade(this.ArrayTypeCheckBox);
                    var arrayCheckBoxAdapter = new ArrayTypeCheckBoxAdapter(this.m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IArrayType.ArrayType"]);
                    this.m_ArrayCheckBoxFacade.Adapter = arrayCheckBoxAdapter;
                    // Applies the provider captions now that m_IsProvider is known.
                    this.UpdateUI();
                }
                else
                {
                    // Consumer connections follow the consumer link instead; apart from that link
                    // and the handler, this branch mirrors the provider branch.
                    this.m_ParentCoreObject = this.m_ParentCoreObject.GetLinkedObject("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Consumer", GetLinkedObjectsFlags.ToTargetObject | GetLinkedObjectsFlags.FromSourceObject);
                    ////Cast to serviceProvider to gets the Data from the server
                    serviceProvider = (IServiceProvider)this.m_ParentCoreObject;

                    ////PropertyContainer
                    IPropertyContainer propertyContainer = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                    this.m_OpcDaOpcServerConfigAdapter = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.OPCServer"];
                    this.m_OpcDaNodeNameConfigAdapter = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.NodeName"];
                    this.m_OpcDaClassIdConfigAdapter = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.CLSID"];
                    // Subscribes the consumer handler, so Dispose has to remove both handler
                    // kinds.
                    this.m_OpcDaOpcServerConfigAdapter.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(this.OPCDAOPCServerConfigAdapter_PropertyChanged_Consumer);
                    this.m_OpcDaNodeNameConfigAdapter.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(this.OPCDAOPCServerConfigAdapter_PropertyChanged_Consumer);
                    this.m_IsProvider = false;
                    this.m_ArrayCheckBoxFacade = new CheckBoxFacade(this.ArrayTypeCheckBox);
                    var arrayCheckBoxAdapter = new ArrayTypeCheckBoxAdapter(this.m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IArrayType.ArrayType"]);
                    this.m_ArrayCheckBoxFacade.Adapter = arrayCheckBoxAdapter;
                    // Applies the consumer captions.
                    this.UpdateUI();
                }

                // The node name and class ID are read alongside the server name; each value is the
                // ToString of the adapter's PropertyValue.
                if (this.m_OpcDaOpcServerConfigAdapter != null)
                {
                    ////Get Name of Opc Sevrer                   
                    this.m_OpcServerName = this.m_OpcDaOpcServerConfigAdapter.PropertyValue.ToString();

                    ////Get NodeName of OPC DA Server
                    this.m_OpcDaNodeName = this.m_OpcDaNodeNameConfigAdapter.PropertyValue.ToString();

                    ////Get ClassId of OPC DA Provider
                    this.m_OpcDaClassId = this.m_OpcDaClassIdConfigAdapter.PropertyValue.ToString();
                }

                ////When the NodeName equlas localhost, set it to be empty.
                if (this.m_OpcDaNodeName == "localhost")
                {
                    // The comparison is exact and case-sensitive: "localhost" becomes empty, while
                    // "LocalHost" is passed on unchanged.
                    this.m_OpcDaNodeName = string.Empty;
                }

                // A null or empty server name is replaced by a resource text so the browser always
                // receives a non-empty name.
                if (this.m_OpcServerName == null || this.m_OpcServerName.Length == 0)
                {
                    // For example, an object with no server set makes the browser open with this
                    // resource string as its server name.
                    this.m_OpcServerName = Common.Resources.OPC_NoServerNameResX;
                }

                ////Item Browser, create Opcda Itembrowser if it is null
                if (null == this.m_ItemBrowser)
                {
                    // The browser is only created when the field is still null, which it always is
                    // in a fresh constructor.
                    try
                    {
                        // The browser receives the server, node and class ID resolved above, plus
                        // the connection object and the working context.
                        this.m_ItemBrowser = new OpcdaItemBrowser(this.m_OpcServerName, this.m_OpcDaNodeName, this.m_OpcDaClassId, this.m_CoreObject, this.m_WorkingContext);
                        // Registers the callback so that an item picked in the browser arrives in
                        // OpcItemSelectedCallbackFunc.
                        this.m_ItemBrowser.OpcRegisterCallBack(new OpcdaItemBrowser.OpcItemBrowserClickCallback(this.OpcItemSelectedCallbackFunc));
                        // The browser becomes a child of the panel, so its lifetime also follows
                        // the panel's control tree.
                        this.OpcdaItemBrowserPanel.Controls.Add(this.m_ItemBrowser);
                    }
                    catch (OutOfMemoryException)
                    {
                    }

                    ////Set Dock style to the Opcda Item Browser.
                    this.m_ItemBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
                }
            }
        }

        /// <summary>
        /// Called when provider's opc da opc server configuration adapter, OpcDaNodeName changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Siemens.Automation.Basics.DataBinding.PropertyAdapterUpdateEventArgs"/> instance containing the event data.</param>
        private void OPCDAOPCServerConfigAdapter_PropertyChanged_provider(object sender, PropertyAdapterUpdateEventArgs e)
        {
            ////When the adapter changed, clean the connection's properties.
            this.m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IItemID.ItemID"].PropertyValue = string.Empty;
            // The mapping belonged to the previous server, so item ID and data type are emptied
            // before the new server values are read.
            this.m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType"].PropertyValue = string.Empty;
            // The array flag goes back to false together with them, keeping all three mapped
            // values consistent.
            this.m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IArrayType.ArrayType"].PropertyValue = false;

            ////Get the server's name
            this.m_OpcServerName = this.m_OpcDaOpcServerConfigAdapter.PropertyValue.ToString();

            ////Get NodeName
            this.m_OpcDaNodeName = this.m_OpcDaNodeNameConfigAdapter.PropertyValue.ToString();

            ////Get ClassId
            this.m_OpcDaClassId = this.m_OpcDaClassIdConfigAdapter.PropertyValue.ToString();

            ////When the NodeName equlas localhost, set it to be empty.
            if (this.m_OpcDaNodeName == "localhost")
            {
                // Same rule as in the constructor: an exact "localhost" node name is sent to the
                // browser as an empty string.
                this.m_OpcDaNodeName = string.Empty;
            }

            ////Update the Itembrowser
            this.m_ItemBrowser.UpdateOpcdaItemBrowser(this.m_OpcServerName, this.m_OpcDaNodeName, this.m_OpcDaClassId, this.m_CoreObject, this.m_WorkingContext);
        }

        /// <summary>
        /// Called when consumer's opc da opc server configuration adapter, OpcDaNodeName changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Siemens.Automation.Basics.DataBinding.PropertyAdapterUpdateEventArgs"/> instance containing the event data.</param>
        private void OPCDAOPCServerConfigAdapter_PropertyChanged_Consumer(object sender, PropertyAdapterUpdateEventArgs e)
        {
            ////When the adapter changed, clean the connection's properties.
            this.m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IItemID.ItemID"].PropertyValue = string.Empty;
            // Same clearing as the provider handler: item ID and data type become empty.
            this.m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType"].PropertyValue = string.Empty;
            // The array flag is reset to false here as well.
            this.m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IArrayType.ArrayType"].PropertyValue = false;

            ////Get the server's name
            this.m_OpcServerName = this.m_OpcDaOpcServerConfigAdapter.PropertyValue.ToString();

            ////Get NodeName
            this.m_OpcDaNodeName = this.m_OpcDaNodeNameConfigAdapter.PropertyValue.ToString();

            ////Get ClassId
            this.m_OpcDaClassId = this.m_OpcDaClassIdConfigAdapter.PropertyValue.ToString();

            ////When the NodeName equlas localhost, set it to be empty.
            if (this.m_OpcDaNodeName == "localhost")
            {
                // Same exact-match "localhost" rule before the browser is re-pointed.
                this.m_OpcDaNodeName = string.Empty;
            }

            ////Update the Itembrowser
            this.m_ItemBrowser.UpdateOpcdaItemBrowser(this.m_OpcServerName, this.m_OpcDaNodeName, this.m_OpcDaClassId, this.m_CoreObject, this.m_WorkingContext);
        }

        /// <summary>
        /// Call back function which is called by OPC DA Item Browser.
        /// </summary>
        /// <param name="itemId">ItemID of the Object</param>
        /// <param name="accessRights">AccessRight of the Object</param>
        /// <param name="idataType">DataType of the Object as a string</param>
        /// <param name="array">True is the Object is Arraytype</param>
        public void OpcItemSelectedCallbackFunc(string itemId, string accessRights, string idataType, bool array)
        {

            // Only accessRights is checked for null; itemId and idataType go through
            // IsNullOrEmpty, so null there counts as empty.
            if (null == accessRights)
            {
                // Thrown before any property is written, so a null access right leaves the mapping
                // untouched.
                throw new ArgumentNullException("accessRights");
            }

            ////Update Attributes ItemID based on accessRights.
            if (!string.IsNullOrEmpty(itemId))
            {
                ////Check whether the OPCDA connection is a provider connection
                if (this.m_IsProvider)
                {
                    ////Check whether the OPCDA connection accessRights can be writable
                    if (!accessRights.Equals("writable"))
                    {
                        // A provider accepts every access right except exactly "writable". For
                        // example, "readable" or any other string stores the ID, while "writable"
                        // leaves the old item ID in place.
                        this.m_OpcDaItemIdMappingConfigAdapter.PropertyValue = itemId;
                    }
                }
                else
                {
                    if (!accessRights.Equals("readable"))
                    {
                        // A consumer rejects exactly "readable"; every other access-right string
                        // stores the ID.
                        this.m_OpcDaItemIdMappingConfigAdapter.PropertyValue = itemId;
                    }
                }
            }
            else
            {
                // An empty or null item ID clears the stored ID no matter what the access rights
                // are.
                this.m_OpcDaItemIdMappingConfigAdapter.PropertyValue = string.Empty;
            }

            ////Update Attributes DataType and ArrayType based on accessRights.
            if (!string.IsNullOrEmpty(idataType) && idataType.Length != 0)
            {

                ////Update the Attributes DataType and ArrayType if the OPCDA connection is a provider connection
                if (this.m_IsProvider)
                {
                    if (!accessRights.Equals("writable"))
                    {
                        ////Update the Attributes
                        this.ConnectionSelectedItem(idataType, array);
                    }
                }
                else
                {
                    if (!accessRights.Equals("readable"))
                    {
                        ////Update the Attributes
                        this.ConnectionSelectedItem(idataType, array);
                    }
                }
            }
            else
            {
                // An empty or null data type clears data type and array flag whatever the access
                // rights are; only a non-empty type passes through the filter above.
                this.m_OpcDaDataTypeMappingConfigAdapter.PropertyValue = string.Empty;
                // The array flag is reset through the container rather than a cached adapter
                // field.
                this.m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IArrayType.ArrayType"].PropertyValue = false;
            }

            // A rejected pick is reported after the fields are processed. For example, a provider
            // picking a "writable" item with type "VT_I4" keeps its old ID and type and then sees
            // this message.
            if (this.m_IsProvider && accessRights.Equals("writable"))
            {
                // The message text, caption and connection label come from resources.
                MessageBox.Show(Common.Resources.COM_AccessRightReadResX, string.Empty, Common.Resources.OPCDA_ProviderConnectionResX, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // This is the consumer counterpart: a "readable" item was not stored.
            if (!this.m_IsProvider && accessRights.Equals("readable"))
            {
                // The message box is modal, so the callback does not return until it is closed.
                MessageBox.Show(Common.Resources.COM_AccessRightWriteResX, string.Empty, Common.Resources.OPCDA_ConsumerConnectionResX, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Sets the data type and array flag of the connection's selected item.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="array">if set to <c>true</c> [array].</param>
        private void ConnectionSelectedItem(string dataType, bool array)
        {
            // The array flag is written before the data type; both values come straight from the
            // browser callback.
            this.m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IArrayType.ArrayType"].PropertyValue = array;
            // Written through the cached data-type adapter, the same property the data-type combo
            // box is tagged with.
            this.m_OpcDaDataTypeMappingConfigAdapter.PropertyValue = dataType;
        }

        /// <summary>
        /// Updates the user interface, UI.
        /// </summary>
        private void UpdateUI()
        {
            // The group caption depends on m_IsProvider, so this must run after that flag is set.
            this.DataValuesGroupBox.MultiLanguageText = this.m_IsProvider ? new MultiLanguageString("OPCDA_ConfigProviderOPCItemLabelResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources") : new MultiLanguageString("OPCDA_ConfigConsumerOPCItemLabelResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            // The header switches between the provider and consumer connection captions.
            this.OpcdaConnectionMappingLabelHeader.MultiLanguageText = this.m_IsProvider ? new MultiLanguageString("OPCDA_ProviderConnectionResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources") : new MultiLanguageString("OPCDA_ConsumerConnectionResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            // The remaining captions are the same for both kinds and are set here so the labels
            // use the multi-language resources.
            this.OpcItemBrowserGroupBox.MultiLanguageText = new MultiLanguageString("OPCDA_OPCItemBrowserGroupBoxResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            // Caption for the item-ID field.
            this.ItemIDLabel.MultiLanguageText = new MultiLanguageString("COM_TagIDColonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            // Caption for the data-type field.
            this.DataTypeLabel.MultiLanguageText = new MultiLanguageString("COM_DataTypeColonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
        }

        /// <summary>
        /// Handles the TextChanged event of the ColumnNameTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ColumnNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // The container is fetched again on every text change instead of using
            // m_PropertyContainer; it comes from the same core object.
            var serviceProvider = (IServiceProvider)this.m_CoreObject;
            IPropertyContainer propertyContainer = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
            // With no container the text change is ignored and the name keeps its old value.
            if (propertyContainer != null)
            {
                // Each text change, whether typed or set through the item-ID binding, renames the
                // core object to the text box content.
                propertyContainer["Siemens.Automation.ObjectFrame.ICoreAttributes.Name"].PropertyValue = this.ColumnNameTextBox.Text;
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on an explicit dispose; the base call below runs in both
            // cases.
            if (disposing)
            {
                // Releases what CreateFacades set up; the field stays null when the core object
                // had no property container.
                if (this.m_ViewAdapter != null)
                {
                    // Disposes the view adapter.
                    this.m_ViewAdapter.Dispose();
                }

                // Only one of the two handlers was attached, depending on m_IsProvider, so both
                // are removed here.
                if (this.m_OpcDaOpcServerConfigAdapter != null)
                {
                    // Removes the provider handler.
                    this.m_OpcDaOpcServerConfigAdapter.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(this.OPCDAOPCServerConfigAdapter_PropertyChanged_provider);
                    // Removes the consumer handler.
                    this.m_OpcDaOpcServerConfigAdapter.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(this.OPCDAOPCServerConfigAdapter_PropertyChanged_Consumer);
                }

                // The node-name adapter was subscribed with the same handler as the server adapter
                // and is unhooked in the same way.
                if (this.m_OpcDaNodeNameConfigAdapter != null)
                {
                    // Removes the provider handler.
                    this.m_OpcDaNodeNameConfigAdapter.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(this.OPCDAOPCServerConfigAdapter_PropertyChanged_provider);
                    // Removes the consumer handler.
                    this.m_OpcDaNodeNameConfigAdapter.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(this.OPCDAOPCServerConfigAdapter_PropertyChanged_Consumer);
                }

                // The browser is disposed here as well as being a child of the panel.
                if (this.m_ItemBrowser != null)
                {
                    // Disposes the item browser.
                    this.m_ItemBrowser.Dispose();
                }

                // Disposes the designer container's components.
                if (this.components != null)
                {
                    // Releases the components.
                    this.components.Dispose();
                }
            }

            // Lets the base control release child controls and its handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.OpcItemBrowserGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.OpcdaItemBrowserPanel = new Siemens.Automation.UI.Controls.Panel();
            this.OpcdaConnectionMappingLabelHeader = new Siemens.Automation.UI.Controls.Label();
            this.DataValuesGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.ColumnNameTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.ArrayTypeCheckBox = new Siemens.Automation.UI.Controls.CheckBox();
            this.DataTypeComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.DataTypeLabel = new Siemens.Automation.UI.Controls.Label();
            this.ItemIDLabel = new Siemens.Automation.UI.Controls.Label();
            this.OpcItemBrowserGroupBox.SuspendLayout();
            this.DataValuesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnNameTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // OpcItemBrowserGroupBox
            // 
            this.OpcItemBrowserGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.OpcItemBrowserGroupBox.Controls.Add(this.OpcdaItemBrowserPanel);
            this.OpcItemBrowserGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.NoBorderNoCaption;
            this.OpcItemBrowserGroupBox.Location = new System.Drawing.Point(12, 144);
            this.OpcItemBrowserGroupBox.Name = "OpcItemBrowserGroupBox";
            this.OpcItemBrowserGroupBox.Size = new System.Drawing.Size(816, 248);
            this.OpcItemBrowserGroupBox.TabIndex = 26;
            this.OpcItemBrowserGroupBox.TabStop = false;
            this.OpcItemBrowserGroupBox.Text = "OPC tag browser";
            // 
            // OpcdaItemBrowserPanel
            // 
            this.OpcdaItemBrowserPanel.Location = new System.Drawing.Point(12, 30);
            this.OpcdaItemBrowserPanel.Name = "OpcdaItemBrowserPanel";
            this.OpcdaItemBrowserPanel.Size = new System.Drawing.Size(792, 210);
            this.OpcdaItemBrowserPanel.TabIndex = 0;
            // 
            // OpcdaConnectionMappingLabelHeader
            // 
            this.OpcdaConnectionMappingLabelHeader.Font = new System.Drawing.Font("Siemens TIA Portal Basic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.OpcdaConnectionMappingLabelHeader.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Invisible;
            this.OpcdaConnectionMappingLabelHeader.Location = new System.Drawing.Point(12, 12);
            this.OpcdaConnectionMappingLabelHeader.Name = "OpcdaConnectionMappingLabelHeader";
            this.OpcdaConnectionMappingLabelHeader.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.OpcdaConnectionMappingLabelHeader.Size = new System.Drawing.Size(816, 18);
            this.OpcdaConnectionMappingLabelHeader.Style = Siemens.Automation.UI.Controls.LabelStyle.StandardLabelStyle;
            this.OpcdaConnectionMappingLabelHeader.TabIndex = 28;
            this.OpcdaConnectionMappingLabelHeader.Text = "OPCDAProviderConsumerResX ";
            // 
            // DataValuesGroupBox
            // 
            this.DataValuesGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.DataValuesGroupBox.Controls.Add(this.ColumnNameTextBox);
            this.DataValuesGroupBox.Controls.Add(this.ArrayTypeCheckBox);
            this.DataValuesGroupBox.Controls.Add(this.DataTypeComboBox);
            this.DataValuesGroupBox.Controls.Add(this.DataTypeLabel);
            this.DataValuesGroupBox.Controls.Add(this.ItemIDLabel);
            this.DataValuesGroupBox.ForeColor = System.Drawing.Color.Black;
            this.DataValuesGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.NoBorderNoCaption;
            this.DataValuesGroupBox.Location = new System.Drawing.Point(12, 36);
            this.DataValuesGroupBox.Name = "DataValuesGroupBox";
            this.DataValuesGroupBox.Size = new System.Drawing.Size(816, 96);
            this.DataValuesGroupBox.TabIndex = 25;
            this.DataValuesGroupBox.TabStop = false;
            // 
            // ColumnNameTextBox
            // 
            this.ColumnNameTextBox.Location = new System.Drawing.Point(210, 42);
            this.ColumnNameTextBox.MaxLength = 128;
            this.ColumnNameTextBox.Name = "ColumnNameTextBox";
            this.ColumnNameTextBox.ShouldValidateValue = true;
            this.ColumnNameTextBox.Size = new System.Drawing.Size(210, 18);
            this.ColumnNameTextBox.TabIndex = 29;
            this.ColumnNameTextBox.Text = "";
            this.ColumnNameTextBox.TextChanged += new System.EventHandler(this.ColumnNameTextBox_TextChanged);
            // 
            // ArrayTypeCheckBox
            // 
            this.ArrayTypeCheckBox.AreaRectangle = new System.Drawing.Rectangle(0, 0, 205, 21);
            this.ArrayTypeCheckBox.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Invisible;
            this.ArrayTypeCheckBox.Location = new System.Drawing.Point(618, 66);
            this.ArrayTypeCheckBox.Name = "ArrayTypeCheckBox";
            this.ArrayTypeCheckBox.ReadOnly = false;
            this.ArrayTypeCheckBox.Size = new System.Drawing.Size(186, 21);
            this.ArrayTypeCheckBox.TabIndex = 28;
            this.ArrayTypeCheckBox.Text = "Array";
            this.ArrayTypeCheckBox.UseVisualStyleBackColor = true;
            // 
            // DataTypeComboBox
            // 
            this.DataTypeComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.AsComboBox;
            this.DataTypeComboBox.DisplayContextMenu = true;
            this.DataTypeComboBox.FormattingEnabled = true;
            this.DataTypeComboBox.ImageList = null;
            this.DataTypeComboBox.ItemHeight = 12;
            this.DataTypeComboBox.Location = new System.Drawing.Point(618, 42);
            this.DataTypeComboBox.MaxDropDownItems = 12;
            this.DataTypeComboBox.MaxLength = 128;
            this.DataTypeComboBox.MouseHover = false;
            this.DataTypeComboBox.MultiLanguageText = null;
            this.DataTypeComboBox.Name = "DataTypeComboBox";
            this.DataTypeComboBox.PromptText = null;
            this.DataTypeComboBox.SeparatorsList = null;
            this.DataTypeComboBox.ShowPromptText = false;
            this.DataTypeComboBox.ShowUnitText = false;
            this.DataTypeComboBox.Size = new System.Drawing.Size(186, 18);
            this.DataTypeComboBox.TabIndex = 22;
            this.DataTypeComboBox.UnitText = null;
            // 
            // DataTypeLabel
            // 
            this.DataTypeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.DataTypeLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Invisible;
            this.DataTypeLabel.Location = new System.Drawing.Point(426, 42);
            this.DataTypeLabel.Name = "DataTypeLabel";
            this.DataTypeLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.DataTypeLabel.Size = new System.Drawing.Size(186, 18);
            this.DataTypeLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.StandardLabelStyle;
            this.DataTypeLabel.TabIndex = 15;
            this.DataTypeLabel.Text = "Datatype:";
            this.DataTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ItemIDLabel
            // 
            this.ItemIDLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.ItemIDLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Invisible;
            this.ItemIDLabel.Location = new System.Drawing.Point(12, 42);
            this.ItemIDLabel.Name = "ItemIDLabel";
            this.ItemIDLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.ItemIDLabel.Size = new System.Drawing.Size(192, 18);
            this.ItemIDLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.StandardLabelStyle;
            this.ItemIDLabel.TabIndex = 14;
            this.ItemIDLabel.Text = "Item ID:";
            this.ItemIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OpcdaProviderConsumerConnectionMapping
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.Controls.Add(this.DataValuesGroupBox);
            this.Controls.Add(this.OpcdaConnectionMappingLabelHeader);
            this.Controls.Add(this.OpcItemBrowserGroupBox);
            this.Name = "OpcdaProviderConsumerConnectionMapping";
            this.Size = new System.Drawing.Size(839, 395);
            this.OpcItemBrowserGroupBox.ResumeLayout(false);
            this.DataValuesGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ColumnNameTextBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
