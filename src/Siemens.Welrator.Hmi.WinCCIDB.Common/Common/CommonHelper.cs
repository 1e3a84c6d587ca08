using System;
using System.Globalization;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Helpers of the views: the update rate, stored in milliseconds, shown in a time unit.
    /// </summary>
    public class CommonHelper
    {
        #region Member Variables

        private static readonly CommonHelper s_SingletonInstance = new CommonHelper();

        // milliseconds per unit, in the order of UpdateRateUnits
        private static readonly int[] s_UnitFactors = { 1, 1000, 60000 };

        private readonly string[] m_UpdateRateUnits = { "ms", "secs", "mins" };

        #endregion

        #region Public Methods

        public static CommonHelper SingletonInstance
        {
            get { return s_SingletonInstance; }
        }

        /// <summary>
        /// The time units of the update rate.
        /// </summary>
        public string[] UpdateRateUnits
        {
            get { return m_UpdateRateUnits; }
        }

        /// <summary>
        /// The property container of the object.
        /// </summary>
        public IPropertyContainer RetrievePropertyContainer(ICoreObject coreObject)
        {
            return ((IServiceProvider)coreObject).GetService(typeof(IPropertyContainer)) as IPropertyContainer;
        }

        /// <summary>
        /// The stored update time (ms) in the chosen time unit.
        /// </summary>
        public object GetUpdatedRate(IPropertyAdapter timeUnitAdapter, IPropertyAdapter updateTimeAdapter, IPropertyAdapter callerAdapter)
        {
            string updateTime = Convert.ToString(updateTimeAdapter.PropertyValue, CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(updateTime))
            {
                return string.Empty;
            }
            decimal rate = decimal.Parse(updateTime, CultureInfo.InvariantCulture) / UnitFactor(timeUnitAdapter);
            return rate.ToString("0.###", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Stores the value, given in the chosen time unit, as update time in ms.
        /// </summary>
        public void SetUpdatedRate(IPropertyAdapter timeUnitAdapter, IPropertyAdapter updateTimeAdapter, object value)
        {
            long rate = Convert.ToInt64(value, CultureInfo.InvariantCulture) * UnitFactor(timeUnitAdapter);
            updateTimeAdapter.PropertyValue = rate.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Throws IdbcsException unless the input is a positive whole number.
        /// </summary>
        public void ValidateInput(object inputValue, IErrorInfo errorInfo, IPropertyAdapter timeUnitAdapter)
        {
            int rate;
            if (!int.TryParse(Convert.ToString(inputValue, CultureInfo.InvariantCulture), NumberStyles.None, CultureInfo.InvariantCulture, out rate)
                || rate <= 0)
            {
                throw new IdbcsException();
            }
            errorInfo.ErrorState = ErrorState.NoError;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Milliseconds per unit of the time unit adapter's value; ms when it has none.
        /// </summary>
        private int UnitFactor(IPropertyAdapter timeUnitAdapter)
        {
            int index = timeUnitAdapter == null ? -1 : Array.IndexOf(m_UpdateRateUnits, Convert.ToString(timeUnitAdapter.PropertyValue, CultureInfo.InvariantCulture));
            return index < 0 ? 1 : s_UnitFactors[index];
        }

        #endregion
    }
}
