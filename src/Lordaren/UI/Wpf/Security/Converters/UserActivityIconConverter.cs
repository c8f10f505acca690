/*
 * Maps a bool to an icon name for a binding: true gives one name and false another. ConvertBack
 * throws, so bindings that use this converter must be one-way.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Lordaren.UI.Wpf.Security.Converters
{
    [ValueConversion(typeof(bool), typeof(string))]
    public class UserActivityIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var activated = (bool)value;
            return activated ? "AccountCheck" : "AccountLockOutline";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
