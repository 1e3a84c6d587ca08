/*
 * Wraps another property adapter and reports its property type as bool, so a control bound through
 * this wrapper treats the wrapped value as a checkbox state.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using System;
using Siemens.Welrator.Hmi.WinCCIDB.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.BusinessLogic
{
    class ArrayTypeCheckBoxAdapter : WrapperAdapter
    {
        #region Constructor
        //Constructor
        public ArrayTypeCheckBoxAdapter(IPropertyAdapter propertyAdap)
            : base(propertyAdap)
        {
            
        }
        #endregion

        public override Type PropertyType { get { return typeof(bool); } }
    }
}
