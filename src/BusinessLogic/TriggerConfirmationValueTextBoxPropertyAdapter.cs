/*
 * Wraps the trigger confirmation value property so the editor can edit it only while the sending
 * option is SendAfter. Value handling is left to WrapperAdapter. This class adds Enable and a
 * PropertyChanged that listens to the core object's ObjectChangedEvent and forwards only changes
 * of the data transfer options attribute. As a result, the editor re-checks Enable whenever that
 * option changes.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    #region Namespace

    using System;
    using System.Globalization;


    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.ObjectFrame.Events;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.FrameApplication;

    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
    using Siemens.Welrator.Hmi.WinCCIDB.Common;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

    #endregion

    /// <summary>
    /// Trigger Confirmation value Text Box Property Adapter.
    /// </summary>
    class TriggerConfirmationValueTextBoxPropertyAdapter : WrapperAdapter
    {
        private ICoreObject m_CoreObject;
        /// <summary>
        /// Property container of the core object, read on each Enable call. It is null when the
        /// core object is null or offers no container.
        /// </summary>
        private IPropertyContainer m_PropCont;

        
        /// <summary>
        ///CTOR
        /// </summary>
        /// <param name="propertyAdap">IPropertyAdapter Object</param>
        public TriggerConfirmationValueTextBoxPropertyAdapter(IPropertyAdapter propertyAdap, ICoreObject corObj)
            : base(propertyAdap)
        {
            m_CoreObject = corObj; 
            if (m_CoreObject != null)
            {
                IServiceProvider serviceProvider = (IServiceProvider)m_CoreObject;
                m_PropCont =
                    serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
            }

        }
        /// <summary>
        /// Enable the property editor.
        /// </summary>
        public override bool Enable
        {
            get
            {
                // A missing container or option property disables the editor. Otherwise the option
                // is compared as en-US text against the SendAfter name.
                if (m_PropCont != null && 
                    m_PropCont[CommonConstants.DataPropertyNameOfDataTransferOptions] != null)
                {
                    string sendingOption = Convert.ToString(
                        m_PropCont[CommonConstants.DataPropertyNameOfDataTransferOptions].PropertyValue,
                        CultureInfo.CreateSpecificCulture("en-US"));
                    if (sendingOption == SendingOptions.SendAfter.ToString())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
        }

        #region Events

        /// <summary>
        /// PropertyChanged event.
        /// </summary>
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // The core object event is hooked with the first listener and released after the
                // last. Unlike the adapters that watch the sending option adapter, add here does
                // not filter duplicates, so a handler added twice is called twice.
                if (m_PropertyChanged == null)
                {
                    ((ICoreObjectEvents)m_CoreObject).ObjectChangedEvent += new ObjectChangedEventHandler(ObjectChangedEvent);
                }
                m_PropertyChanged += value;
            }
            remove
            {
                m_PropertyChanged -= value;
                if (m_PropertyChanged == null)
                {
                    ((ICoreObjectEvents)m_CoreObject).ObjectChangedEvent -= new ObjectChangedEventHandler(ObjectChangedEvent);
                }

            }
        }

        /// <summary>
        /// event to check the value of Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCAndOPCXMLSettingsData.DataTransferOptions
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs.</param>
        protected void ObjectChangedEvent(object sender, ObjectChangedEventArgs e)
        {
            // Every attribute change on the core object arrives here, and all but the data
            // transfer options attribute are ignored. The original sender is passed on.
            if (e.AttributeFullName == CommonConstants.DataPropertyNameOfDataTransferOptions)
            {

                PropertyAdapterUpdateEventArgs propertyAdapUpdateEventArgs
                   = new PropertyAdapterUpdateEventArgs(true, false);
                m_PropertyChanged(sender, propertyAdapUpdateEventArgs);
            }
        }
        #endregion
    }
}
