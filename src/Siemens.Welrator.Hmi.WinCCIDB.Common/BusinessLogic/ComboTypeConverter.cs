/*
 * Supplies a fixed list of texts as the standard values that this TypeConverter offers for a
 * property, with exclusivity chosen at construction.
 */
using System.ComponentModel;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// Type converter whose standard values are a fixed list of texts.
    /// </summary>
    public class ComboTypeConverter : TypeConverter
    {
        private readonly string[] m_Items;
        private readonly bool m_Exclusive;

        public ComboTypeConverter(string[] items, bool exclusive)
        {
            // The caller's array is kept by reference, so later changes to it show up in every
            // later standard value list.
            m_Items = items;
            m_Exclusive = exclusive;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // True means only the listed texts are valid; false means other text may also be
            // entered.
            return m_Exclusive;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(m_Items);
        }
    }
}
