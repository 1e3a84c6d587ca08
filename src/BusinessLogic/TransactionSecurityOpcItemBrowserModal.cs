using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Diagnostics.CodeAnalysis;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    /// <summary>
    /// A modal editor that hosts the OPC item browser. The chosen item is handed back through Value
    /// only when its access rights allow more than reading.
    /// </summary>
    public class TransactionSecurityOpcItemBrowserModal : UITypeEditorBase, IDisposable
    {
        #region Member Variables

        // Hosted OPC item browser control
        private OpcdaItemBrowser m_HostedControl;

        // This member variable has the current Core Object information.
        private ICoreObject m_CoreObject;

        // declaration of a parent ICoreObjec
        private ICoreObject m_ParentCoreObject;

        //Opc Server Adapter
        private IPropertyAdapter m_OpcDaOpcServerConfigAdapter;
        //NodeName Adapter
        private IPropertyAdapter m_OpcDaNodeNameConfigAdapter;
        //Class ID Adapter
        private IPropertyAdapter m_OpcDaClassIdConfigAdapter;

        /// <summary>
        /// These empty defaults are what the browser receives when the provider lacks the matching
        /// adapter.
        /// </summary>
        private string m_OpcDaServerName = String.Empty;
        private string m_OpcDaNodeName = String.Empty;
        private string m_OpcDaClassId = String.Empty;

        // To hold the browsed item
        private string m_BrowsedItem = String.Empty;

        // declaration of the working context
        private IWorkingContext m_WorkingContext;

        //Obtained Access Rights for the item selected
        private string m_AccessRights = String.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// TransactionSecurityOpcItemBrowserModal:
        /// </summary>
        /// <param name="coreObject">coreObject</param>
        /// <param name="workingContext">workingContext</param>
        public TransactionSecurityOpcItemBrowserModal(ICoreObject coreObject, IWorkingContext workingContext)
        {
            m_CoreObject     = coreObject;
            m_HostedControl  = null;
            m_WorkingContext = workingContext;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This method overrides the base class hosted control.
        /// HostedControl:
        /// </summary>
        /// <param name="value">value</param>
        /// <returns>returns Control object</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "m_HostedControl instance will be disposed in HostedControl.Dispose.")]
        protected override System.Windows.Forms.Control HostedControl(Object value)
        {
            // The browser is built lazily on first use and reused until PerformCleanUp or Dispose
            // clears the field.
            if (null == m_HostedControl)
            {
                try
                {
                    // The server settings come from the Provider link, which is resolved from the
                    // parent of the core object and searched recursively.
                    m_ParentCoreObject = m_CoreObject.GetParent();
                    m_ParentCoreObject = m_ParentCoreObject.GetLinkedObject(
                        "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Provider",
                        GetLinkedObjectsFlags.FilterOfKeyProperty |
                        GetLinkedObjectsFlags.FilterOfLinkType |
                        GetLinkedObjectsFlags.SearchReferenceRecursive);
                    // Getting linked properties.
                    IPropertyContainer lBasePropertyContainer =
                        ((IServiceProvider)m_ParentCoreObject).GetService(typeof(IPropertyContainer)) as IPropertyContainer;

                    // Each adapter is optional. A missing one leaves that field at its earlier
                    // value, which is empty on the first build.
                    m_OpcDaOpcServerConfigAdapter = lBasePropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.OPCServer"];
                    if (null != m_OpcDaOpcServerConfigAdapter)
                    {
                        m_OpcDaServerName = m_OpcDaOpcServerConfigAdapter.PropertyValue.ToString();
                    }
                    m_OpcDaNodeNameConfigAdapter = lBasePropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.NodeName"];
                    if (null != m_OpcDaNodeNameConfigAdapter)
                    {
                        m_OpcDaNodeName = m_OpcDaNodeNameConfigAdapter.PropertyValue.ToString();
                    }
                    m_OpcDaClassIdConfigAdapter = lBasePropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.CLSID"];
                    if (null != m_OpcDaClassIdConfigAdapter)
                    {
                        m_OpcDaClassId = m_OpcDaClassIdConfigAdapter.PropertyValue.ToString();
                    }

                    
                   	// initializing the ItemIDBrowserModal control if Null
                    m_HostedControl = new OpcdaItemBrowser(m_OpcDaServerName, m_OpcDaNodeName, m_OpcDaClassId, m_CoreObject, m_WorkingContext);
                    // The callback is registered before the control is returned, so every
                    // selection updates m_BrowsedItem and m_AccessRights.
                    m_HostedControl.OpcRegisterCallBack(new OpcdaItemBrowser.OpcItemBrowserClickCallback(OpcItemSelectedCallbackFunc));
                }
                catch (OutOfMemoryException)
                {
                    // The field is cleared before rethrowing, so the next call tries to build the
                    // browser again.
                    m_HostedControl = null;
                    throw;
                }
            }
            
            return m_HostedControl;
        }

        /// <summary>
        /// This method overrides the base class styles.
        /// GetEditStyle:
        /// </summary>
        /// <param name="context">context</param>
        /// <returns>returns UITypeEditorEditStyle with Modal type</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal style makes the property grid open this editor as a dialog rather than a
            // drop-down.
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// PerformCleanUp - method overrides base class hostedControl.
        /// </summary>
        protected override void PerformCleanUp()
        {
            try
            {
                // This assumes the browser was built; HostedControl must have run first.
                m_HostedControl.Dispose();
            }
            finally
            {
                // The field is cleared even if Dispose throws, so the next HostedControl call
                // builds a fresh browser.
                m_HostedControl = null;
            }
        }

        /// <summary>
        /// This method overrides the value End method.
        /// </summary>
        /// <returns>returns Object (string type)</returns>
        protected override System.Object Value
        {
            // The getter returns the browsed item only when the access rights are non-empty and
            // not exactly "readable" (an ordinal, case-sensitive match). Otherwise it returns an
            // empty string, including when no item was picked.
            get
            {
                string lValue = String.Empty;
                System.IServiceProvider serviceProvider = (System.IServiceProvider)m_CoreObject;

                if (null != m_CoreObject)
                {
                    // Getting linked properties container.
                    IPropertyContainer lPropertyContainer =
                        serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;

                    if (null != lPropertyContainer)
                    {
                        
                        // Checking the validation for the item ID.
                        if (null != m_BrowsedItem
                            && !String.IsNullOrEmpty(m_AccessRights)
                            && !m_AccessRights.Equals("readable"))
                        {
                            lValue = m_BrowsedItem;
                        }
                    }
                }
                return lValue;
            }
        }


        /// <summary>
        /// This method overrides the hasAcknowledgeArea property.
        /// HasAcknowledgeArea:
        /// </summary>
        /// <returns>returns always false</returns>
        protected override bool HasAcknowledgeArea
        {
            get { return false; }
        }

        /// <summary>
        /// This method overrides the isDropDownResizable property.
        /// IsDropDownResizable:
        /// </summary>
        /// <returns>returns always true</returns>
        public override bool IsDropDownResizable
        {
            get{ return true;}
        }

        /// <summary>
        /// This method overrides the getPaintValueSupported property.
        /// GetPaintValueSupported:
        /// </summary>
        /// <returns>returns always false</returns>
        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return false;
        }


        /// <summary>
        /// Calls user callback function.
        /// OpcItemSelectedCallbackFunc:
        /// </summary>
        /// <param name="itemId">Item Id</param>
        /// <param name="accessRights">,Access rights as string</param>
        /// <param name="dataType">,DataType of the selected item</param>
        /// <param name="array">,true/false Property for each item</param>
        public void OpcItemSelectedCallbackFunc(string itemId, string accessRights, string dataType, bool array)
        {
            // Only the latest selection is kept; dataType and array are not stored.
            m_AccessRights = accessRights;
            m_BrowsedItem = itemId;
        }

        /// <summary>
        /// Dispose: overloaded Dispose(bool dispose) for the TransactionSecurityOpcItemBrowserModal class to release memory.
        /// </summary>
        public void Dispose()
        {
            // Disposes the hosted browser. Finalization is suppressed because Dispose was called
            // explicitly.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose: - Dispose(Bool) method for TransactionSecurityOpcItemBrowserModal to release memory.
        /// </summary>
        /// <param name="disposing">boolean varibale in</param>
        protected virtual void Dispose(bool disposing)
        {
            // The field is cleared after disposal, so a second call does nothing.
            if (disposing && m_HostedControl != null)
            {
                m_HostedControl.Dispose();
                m_HostedControl = null;
            }
        }

        #endregion
    }
}
