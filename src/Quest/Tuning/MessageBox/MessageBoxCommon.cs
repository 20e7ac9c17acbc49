using System;

namespace Quest.Tuning.MessageBox
{
    /// <summary>Small helpers the dialogs and their editors share.</summary>
    public static partial class MessageBoxCommon
    {
        /// <summary>The value kept within [aMin, aMax]: aMin when below, aMax when above, else the value itself.</summary>
        public static T Bound<T>(T aValue, T aMin, T aMax) where T : IComparable<T>
        {
            if (aMin.CompareTo(aMax) > 0)
                throw new ArgumentException("The lower bound is above the upper bound.", "aMin");
            if (aValue.CompareTo(aMin) < 0)
                return aMin;
            if (aValue.CompareTo(aMax) > 0)
                return aMax;
            return aValue;
        }
    }
}
