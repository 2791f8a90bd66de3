using System;
using System.Globalization;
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
        public object Convert(object value, Type type, object parameter, CultureInfo culture)
        {
            return null;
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
