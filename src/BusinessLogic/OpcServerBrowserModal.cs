/*
 * Provides a modal editor for the OPC server name. It hosts a server browser control, created on
 * first use, which reports the chosen server, computer and CLSID through a callback into fields.
 * Reading the editor's value writes the node name and CLSID into the core object's property
 * container and returns the server name as the edited value. Cleanup disposes the control so that
 * the next edit builds a new one.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.WinCCIDB.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    /// <summary>
    /// /   Class for UI Modal for OPC server name textbox
    /// </summary>
    public class OpcServerBrowserModal : UITypeEditorBase
    {
        #region MemberData

        private ICoreObject m_CoreObject;
        private Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.OpcdaServerBrowser m_OpcBrowserControl;
        private Siemens.Automation.UI.Controls.UserControl m_OpcServerControl;
        /// <summary>
        /// These three fields start empty and change only through OpcServerNameCallback. Reading
        /// Value before any selection therefore returns string.Empty and writes an empty node name
        /// and CLSID.
        /// </summary>
        private string m_ClsId = string.Empty;
        private string m_NodeName = string.Empty;
        private string m_OpcServerName = string.Empty;

        #endregion

        #region Constructor

        /// <summary>
        /// Class constructor
        /// </summary>
        public OpcServerBrowserModal(ICoreObject coreObject)
        {
            m_CoreObject = coreObject;
            m_OpcServerControl = null;
        }
        #endregion

        #region Override Methods

        protected override Control HostedControl(object value)
        {
            // The control is built once and reused until PerformCleanUp clears it. The callback is
            // registered only on that first build.
            if (m_OpcServerControl == null)
            {
                m_OpcBrowserControl = new OpcdaServerBrowser();
                if (m_OpcBrowserControl != null)
                {                    
                    // Attach Callback
                    m_OpcBrowserControl.RegisterCallback(OpcServerNameCallback);
                    m_OpcServerControl = m_OpcBrowserControl;
                }
            }
            
            return m_OpcServerControl;
        }

        /// <summary>
        /// The Modal edit style opens the editor as a dialog rather than as a dropdown.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        /// Called by CleanUp(), dispose objects in HostControl() can do here.
        protected override void PerformCleanUp()
        {
            try
            {
                // Because the field is set to null in finally, HostedControl builds a new browser
                // on the next edit even if Dispose throws.
                m_OpcServerControl.Dispose();
            }
            finally
            {
                m_OpcServerControl = null;
            }
        }

        protected override object Value
        {
            get 
            {
                // Reading the value has side effects: the node name and CLSID are pushed into
                // their properties before the server name is returned, so all three are updated
                // together.
                System.IServiceProvider sP = (System.IServiceProvider)m_CoreObject;
                if (sP != null)
                {
                    IPropertyContainer iPropContainer = sP.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                    
                    IPropertyAdapter nodeNamePropAdap = iPropContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.NodeName"];
                    if (nodeNamePropAdap != null)
                    {
                        // Falls back to "localhost" only when the callback passed a null computer
                        // name. The empty initial value is written as it is.
                        nodeNamePropAdap.PropertyValue = ((m_NodeName == null) ? "localhost" : m_NodeName);
                    }
                    IPropertyAdapter clsIdPropAdap = iPropContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.CLSID"];
                        if (clsIdPropAdap != null)
                        {
                            clsIdPropAdap.PropertyValue = m_ClsId;
                        }
                }
                return m_OpcServerName;
            }
        }

        protected override bool HasAcknowledgeArea
        {
            get
            {
                return false;
            }
        }

        public override bool IsDropDownResizable
        {
            get
            {
                return true;
            }
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return false;
        }
        
        #endregion

        #region Callback

        /// <summary>
        /// Called by the browser control. It overwrites all three values together, so the last
        /// selection wins.
        /// </summary>
        public void OpcServerNameCallback(string serverName, string computerName, string clsId)
        {
            m_OpcServerName = serverName;
            m_NodeName = computerName;
            m_ClsId = clsId;
        }

        #endregion
    }
}
