using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.Windows.Interop;

namespace BaseApplication.Interface.Converters
{
    /// <summary>
    /// Declares a conversion from string to BitmapSource.
    /// </summary>
    [ValueConversion(typeof(string), typeof(BitmapSource))]
    public class SystemIconConverter : IValueConverter
    {
        /// <summary>
        /// Gives the BitmapSource of the SystemIcons property that the string names, e.g. "Error";
        /// a value that names no system icon gives null.
        /// </summary>
        public object Convert(object value, Type type, object parameter, CultureInfo culture)
        {
            var name = value as string;
            var property = name == null ? null : typeof(SystemIcons).GetProperty(name, BindingFlags.Public | BindingFlags.Static);

            if (property == null)
            {
                return null;
            }

            var icon = (Icon)property.GetValue(null, null);
            return Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }

        /// <summary>
        /// One-way only; a TwoWay binding through this converter throws.
        /// </summary>
        public object ConvertBack(object value, Type type, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
