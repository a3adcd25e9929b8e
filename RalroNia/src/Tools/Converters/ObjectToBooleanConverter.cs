/*
 * Decides whether a bound value counts as present. It returns false for null, empty strings,
 * false, non-positive ints, empty sequences, and DateTime.MinValue or MaxValue. Everything else
 * returns true, including types not tested here, such as other numeric types.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;

namespace RalroNia.Tools.Converters
{
    class ObjectToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return false;
            }

            // Strings are tested before the IEnumerable branch, because they would otherwise match
            // it as sequences of characters.
            if (value is string)
            {
                if (string.IsNullOrEmpty(value as string))
                    return false;
            }
            else if (value is bool)
            {
                if ((bool)value == false)
                    return false;
            }
            else if (value is int)
            {
                if ((int)value <= 0)
                    return false;
            }
            else if (value is System.Collections.IEnumerable)
            {
                if (count(value as System.Collections.IEnumerable) == 0)
                    return false;
            }
            else if (value is DateTime)
            {
                DateTime date = (DateTime)value;

                // Both DateTime extremes are treated as an unset date.
                if (date == DateTime.MinValue || date == DateTime.MaxValue)
                { return false; }
            }

            return true;
        }

        /// <summary>
        /// Counts by walking the whole sequence, because the non-generic IEnumerable has no Count.
        /// The sequence is enumerated once for each conversion.
        /// </summary>
        int count(System.Collections.IEnumerable source)
        {
            int res = 0;

            foreach (var each in source) res++;
            return res;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
