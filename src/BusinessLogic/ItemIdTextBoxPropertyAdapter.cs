/*
 * Wraps an item ID property adapter so that its editor is an OPC item browser dialog. The
 * constructor reads the OPC server name from the core object's property container. It passes that
 * name, the core object and the working context to the dialog, which is then returned as the type
 * editor.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using System;
using System.Drawing.Design;
using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    public class ItemIdTextBoxPropertyAdapter : WrapperAdapter
    {
        #region MemberData
        private ItemidOpcItemBrowserModal m_Modal;
        private IWorkingContext m_WorkingContext;
        private IPropertyAdapter m_OpcDaOpcServerConfigAdapter;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor 
        /// </summary>
        public ItemIdTextBoxPropertyAdapter(IPropertyAdapter propertyAdap, ICoreObject coreObject, IWorkingContext workingContext): base(propertyAdap)
        {
            m_WorkingContext = workingContext;
            // A null core object skips the whole block and leaves the type editor null. A core
            // object that does not implement IServiceProvider makes this cast throw.
            System.IServiceProvider sP= (System.IServiceProvider)coreObject;
            if(sP!=null)
            {
                IPropertyContainer propertyContainer = sP.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                if (propertyContainer != null)
                {
                    m_OpcDaOpcServerConfigAdapter =
                        propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.OPCServer"];
                }
                // If the server property or its value is missing, the name stays string.Empty,
                // because the field initializer runs before the constructor body.
                if (m_OpcDaOpcServerConfigAdapter != null && m_OpcDaOpcServerConfigAdapter.PropertyValue != null && m_OpcDaOpcServerConfigAdapter.PropertyValue.ToString() != null)
                {
                    m_OpcServerName = m_OpcDaOpcServerConfigAdapter.PropertyValue.ToString();
                }
                // The dialog receives the server name as it is at construction. Later changes to
                // the server property do not reach it through this field.
                m_Modal = new  ItemidOpcItemBrowserModal(m_OpcServerName, coreObject, m_WorkingContext);
            }
        }
        #endregion

        public override object TypeEditor
        {
            get
            {
                return m_Modal;
            }
        }

        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        private string m_OpcServerName = string.Empty;
    }
}
