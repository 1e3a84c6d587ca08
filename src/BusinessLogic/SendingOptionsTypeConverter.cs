using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic 
{
	/// <summary>
	/// This class handles the send strategy options in the property palette.
	/// </summary>
	internal class SendingOptionsTypeConverter : TypeConverter
	{
		#region Member Variables

		// Declaration of collection of values.
		private  List<string> m_Items;

		#endregion
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the SendingOptionsTypeConverter class.
		/// SendingOptionsTypeConverter:
		/// </summary>
		/// <param name="items">string type for send strategy</param>
		public SendingOptionsTypeConverter(String[] items)
		{
			// The array is copied, so later changes to the caller's array do not alter the offered
			// list.
			m_Items = new List<string>(items);
		}

		/// <summary>
		/// GetStandardValuesSupported:
		/// </summary>
		/// <param name="context">Context</param>
		/// <returns>Value as Boolean</returns>
		public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			// Returning true makes the property grid offer the list. GetStandardValuesExclusive is
			// not overridden, so the base default of false leaves the list non-exclusive.
			return true;
		}

		/// <summary>
		/// CanConvertFrom:
		/// </summary>
		/// <param name="context">Context</param>
		/// <param name="sourceType">Source Type - Type</param>
		/// <returns>always true</returns>
		public override Boolean CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			// Every source type is accepted. ConvertFrom turns any value into its ToString text,
			// and a null value throws NullReferenceException there.
			return true;
		}

		/// <summary>
		/// ConvertFrom:
		/// </summary>
		/// <param name="context">Context</param>
		/// <param name="culture">Culture</param>
		/// <param name="value">Value as object</param>
		/// <returns>Returns a object</returns>
		public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
		{
			// Converting the value to string type.
			return value.ToString();
		}

		/// <summary>
		/// GetStandardValues:
		/// </summary>
		/// <param name="context">Context</param>
		/// <returns>Returns a collection of values</returns>
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// Values are returned in constructor order.
			return new StandardValuesCollection(m_Items);
		}

		/// <summary>
		/// IsValid:
		/// </summary>
		/// <param name="context">Context</param>
		/// <param name="value">Value as object</param>
		/// <returns>Value as Boolean</returns>
		public override bool IsValid(ITypeDescriptorContext context, Object value)
		{
			// Validity checks are left to the base TypeConverter.
			return base.IsValid(context, value);
		}

		/// <summary>
		/// CanConvertTo:
		/// </summary>
		/// <param name="context">Context</param>
		/// <param name="destinationType">Destination Type - Type</param>
		/// <returns>Value as Boolean</returns>
		public override Boolean CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// Conversions to other types are left to the base TypeConverter.
			return base.CanConvertTo(context, destinationType);
		}

		#endregion
	}
}
