/*
 * Turns a bound ScreenOrientation into the StackOrientation a layout should use, swapping the axis
 * so landscape stacks vertically and portrait horizontally; ConvertBack throws, so it suits
 * one-way bindings only.
 */
using PrivoMex.Model.Enum;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PrivoMex.Converters
{
    public class ScreenOrientationToLayoutOrientationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Unboxing throws when value is null or not a ScreenOrientation, and the catch
                // then returns Vertical.
                ScreenOrientation orientation = (ScreenOrientation)value;
                switch (orientation)
                {
                    case ScreenOrientation.Landscape:
                        return StackOrientation.Vertical;
                    case ScreenOrientation.Portrait:
                        return StackOrientation.Horizontal;
                    // Any other enum member gets Horizontal, the same as Portrait.
                    default:
                        return StackOrientation.Horizontal;
                }
            }
            catch (Exception e)
            {
                return StackOrientation.Vertical;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
