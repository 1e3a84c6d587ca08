using System;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    /// <summary>
    /// This class is the adapter of OpcServerTextBox.
    /// It wraps another property adapter through class WrapperAdapter
    /// and returns the OPC server browser as the "TypeEditor".
    /// </summary>
    public class OpcServerTextBoxPropertyAdapter : WrapperAdapter
    {

        #region DefaultAdapter Methods

        /// <summary>
        /// This field is used to implement the interface or abstract class.
        /// </summary>
        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;
        #endregion

        #region Variant

        /// <summary>
        /// One browser is created per adapter and returned on every TypeEditor request.
        /// </summary>
        private OpcServerBrowserModal m_Modal;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor of the class OpcServerTextBoxPropertyAdapter
        /// </summary>
        /// <param name="propertyAdap">IPropertyAdapter</param>
        /// <param name="coreObject">an instance of coreObject</param>
        public OpcServerTextBoxPropertyAdapter(IPropertyAdapter propertyAdap, ICoreObject coreObject)
            : base(propertyAdap)
        {
            // The core object is bound to the browser here, so this adapter stays tied to that
            // object. Other members are served by the wrapped adapter through the base class.
            m_Modal = new OpcServerBrowserModal(coreObject);
        }
        #endregion

        #region Public variant
        /// <summary>
        /// This property is just to override the instance of _model as the TypeEditor.
        /// </summary>
        public override object TypeEditor
        {
            get
            {
                // Overrides any editor the wrapped adapter would supply, so editing this field
                // uses the OPC server browser.
                return m_Modal;
            }
        }
        #endregion
    }
}
