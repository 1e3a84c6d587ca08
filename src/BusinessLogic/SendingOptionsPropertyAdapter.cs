/*
 * Exposes the data transfer (sending) option of an OPC settings object as a string property chosen
 * from a fixed list. Reads format the enum value from the IOPCAndOPCXMLSettingsData attribute set.
 * Writes parse the string back into SendingOptions and store it through the core object's property
 * container. That is the same data transfer options property the other adapters here watch and
 * check for Enable.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    #region Namespace

    using System;
    using System.ComponentModel;
    using System.Globalization;

    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.Basics.DataBinding;


    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
    #endregion


	class SendingOptionsPropertyAdapter : DefaultAdapter
    {
		private ICoreObject m_CoreObject;

		public SendingOptionsPropertyAdapter(ICoreObject coreObject)
		{
			m_CoreObject = coreObject;

		}


        /// <summary>
        /// Property name.
        /// </summary>
        public override string PropertyName
        {
            get
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCDAAttributesExt.SendingValue";
            }
        }


        /// <summary>
        /// Property type.
        /// </summary>
        public override Type PropertyType
        {
            get
            {
                return typeof(string);
            }
        }

        /// <summary>
        /// Property value.
        /// </summary>
        public override object PropertyValue
        {
            get
            {
                return ((m_CoreObject.GetAttributeSet(typeof(IOPCAndOPCXMLSettingsData), false) as IOPCAndOPCXMLSettingsData).DataTransferOptions.ToString());

            }

            set
            {

                IServiceProvider corServices = (IServiceProvider)m_CoreObject;

                IPropertyContainer propertyContainer = corServices.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                if (propertyContainer != null)
                {
                    // Enum.Parse is case sensitive and also accepts numeric text, so "SendAfter"
                    // and its underlying number both work, while an unknown name throws
                    // ArgumentException. Nothing is written when the container is missing.
                    propertyContainer[CommonConstants.DataPropertyNameOfDataTransferOptions].PropertyValue = Enum.Parse(typeof(SendingOptions), Convert.ToString(value, CultureInfo.CreateSpecificCulture("en-US")));
                }
            }
        }
        #region Property
        /// <summary>
        /// Contains list of all controls items.
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                // A new converter is built on every call with the three option names in this
                // order, which are the values the editor offers.
                string[] arItemsValueString = {SendingOptions.SendChanged.ToString(),SendingOptions.SendAlwaysAll.ToString(),
											   SendingOptions.SendAfter.ToString() };

                return new SendingOptionsTypeConverter(arItemsValueString);
            }
        }
        #endregion
    }
}
