using System;
using System.ComponentModel;
using System.Drawing.Design;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic 
{
    /// <summary>
    /// This class displays the AttributeItemID modal dialog. It allows  user to select OPC item.
    /// </summary>
    public class ItemidOpcItemBrowserModal : UITypeEditorBase
    {
        #region Member Variables

        // Hosted OPC item browser control
        private OpcdaItemBrowser m_BrowserControl;
        // This member variable has the current Core Object information.
        ICoreObject m_CoreObject; 
        
        // declaration of the property container
        private IPropertyContainer m_PropertyContainer;
        
        // declaration of the working context
        private IWorkingContext m_WorkingContext;
       
        // Datatype string
        private string m_DataType = String.Empty;

        // To hold the browsed item
        private string m_BrowsedItem = String.Empty;

        //Obtained Access Rights for the item selected
        private string m_AccessRights = String.Empty;

        /// <summary>
        /// The server, node and class ID are overwritten from the property container when the
        /// browser is first built. The serverName passed in is kept only if the container has no
        /// server property.
        /// </summary>
        private string m_OpcServerName = String.Empty;
        private string m_OpcNodeName = String.Empty;
        private string m_OpcClassId = String.Empty;
        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// ItemidOpcItemBrowserModal:
        /// </summary>
        /// <param name="serverName">serverName</param>
        /// <param name="coreObject">coreObject</param>
        /// <param name="workingContext">workingContext</param>
        public ItemidOpcItemBrowserModal(string serverName, ICoreObject coreObject, IWorkingContext workingContext)
        {
            m_OpcServerName = serverName;
            m_CoreObject     = coreObject;
            m_WorkingContext = workingContext;
            m_BrowserControl  = null;

        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This method overrides the base class HostedControl.
        /// HostedControl:
        /// </summary>
        /// <param name="value">value</param>
        /// <returns>returns Control Object</returns>
        protected override System.Windows.Forms.Control HostedControl(Object value)
        {
            // The browser is built once and reused until PerformCleanUp clears it.
            if (null == m_BrowserControl)
            {
                try
                {
                    // The container is fetched only here, and Value reads it, so Value depends on
                    // HostedControl having run first.
                    System.IServiceProvider serviceProvider = (System.IServiceProvider)m_CoreObject;
                    // Getting linked properties container.
                    m_PropertyContainer =
                        serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                    // Missing adapters leave the earlier values: the constructor's server name, or
                    // an empty node name and class ID.
                    IPropertyAdapter lServerNameAdapter = m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.OPCServer"];
                    IPropertyAdapter lNodeNameAdapter = m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.NodeName"];
                    IPropertyAdapter lClassIDAdapter = m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.CLSID"];
                    if (null != lServerNameAdapter)
                    {
                        m_OpcServerName = lServerNameAdapter.PropertyValue.ToString();
                    }
                    if (null != lNodeNameAdapter)
                    {
                        m_OpcNodeName = lNodeNameAdapter.PropertyValue.ToString();
                    }
                    if (null != lClassIDAdapter)
                    {
                        m_OpcClassId = lClassIDAdapter.PropertyValue.ToString();
                    }
                   	// initializing the ItemIDBrowserModal control if Null.
                    m_BrowserControl = new OpcdaItemBrowser(m_OpcServerName, m_OpcNodeName, m_OpcClassId, m_CoreObject, m_WorkingContext);
                    // The callback only records the selection; Value decides later whether to
                    // accept it.
                    m_BrowserControl.OpcRegisterCallBack(new OpcdaItemBrowser.OpcItemBrowserClickCallback(OpcItemSelectedCallbackFunc));
                }
                catch (OutOfMemoryException)
                {
                    // Clearing the field lets the next call try to build the browser again; the
                    // rethrow keeps the original stack.
                    m_BrowserControl = null;
                    throw;
                }
            }
            
            return m_BrowserControl;
        }

        /// <summary>
        /// This method overrides the base class GetEditStyle.
        /// GetEditStyle:
        /// </summary>
        /// <param name="context">context</param>
        /// <returns>returns Modal mode</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // The editor opens as a modal dialog, not as a drop-down.
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// This method overrides the base class PerformCleanUp.
        /// PerformCleanUp:
        /// </summary>
        protected override void PerformCleanUp()
        {
            try
            {
                // The finally block clears the field even if Dispose throws, so the next
                // HostedControl builds a new browser.
                m_BrowserControl.Dispose();
            }
            finally
            {
                m_BrowserControl = null;
            }
        }

        /// <summary>
        /// This method overrides the base class Value.
        /// Value:
        /// </summary>
        /// <returns>returns Object</returns>
        protected override Object Value
        {
            get
            {
                // Getting instance of ServerConnectionManager
                string lValue = String.Empty;

                // Reading Value also writes the DataType property as a side effect.
                IPropertyAdapter lDataTypeAdapter = m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType"];
                if (null != m_PropertyContainer)
                {
                    // Checking the validation for the item ID.
                    if (null != m_BrowsedItem
                        && !String.IsNullOrEmpty(m_AccessRights)
                        && !m_AccessRights.Equals("readable"))
                    {
                        lValue = m_BrowsedItem;
                        if (null != lDataTypeAdapter)
                        {
                            // The browsed item's data type is stored with the accepted item.
                            lDataTypeAdapter.PropertyValue = m_DataType;
                        } 
                    }
                    else
                    {
                        if (null != lDataTypeAdapter)
                        {
                            // A rejected or missing selection also clears the data type.
                            lDataTypeAdapter.PropertyValue = string.Empty;                               
                        } 
                    }

                }
                return lValue;
            }
        }

        /// <summary>
        /// This method overrides the base class hasAcknowledgeArea.
        /// HasAcknowledgeArea:
        /// </summary>
        /// <returns>returns bool</returns>
        protected override bool HasAcknowledgeArea
        {
            get {   return false;   }
        }
        
        /// <summary>
        /// This method overrides the base class isDropDownResizable.
        /// IsDropDownResizable:
        /// </summary>
        /// <returns>returns bool</returns>
        public override bool IsDropDownResizable
        {
            get{ return true;}
        }

        /// <summary>
        /// This method overrides the base class getPaintValueSupported.
        /// GetPaintValueSupported:
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <returns>returns bool</returns>
        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return false;
        }

        /// <summary>
        /// Opc item selected callback.
        /// OpcItemSelectedCallbackFunc:
        /// </summary>
        /// <param name="itemId">itemId</param>
        /// <param name="accessRights">accessRights</param>
        /// <param name="idataType">idataType</param>
        /// <param name="array">array</param>
        public void OpcItemSelectedCallbackFunc(string itemId, string accessRights, string idataType, bool array)
        {
            // These fields are not reset between openings, so a later opening without a new
            // selection still returns the previous one.
            m_AccessRights = accessRights;
            m_BrowsedItem = itemId;
            m_DataType = idataType;
        }
        #endregion
    }
}
