using System;
using System.Globalization;
using Xamarin.Forms;

namespace WelbeNia.Controls
{
	/// <summary>
	/// Null or empty text gives false, anything else true.
	/// </summary>
	public class NullBooleanConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value != null && !(value is string text && text.Length == 0);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
