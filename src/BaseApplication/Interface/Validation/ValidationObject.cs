/*
 * Defines an attached bool property, ValidationError, that any UIElement can carry. The static Get
 * and Set pair read and write it, and an element it was never set on reads false.
 */
using System.Windows;
using System.Windows.Controls;

namespace BaseApplication.Interface.Validation
{
    public class ValidationObject : DependencyObject
    {
        public static readonly DependencyProperty ValidationErrorProperty =
            DependencyProperty.RegisterAttached("ValidationError", typeof(bool), typeof(ValidationObject), new PropertyMetadata(false));

        public static void SetValidationError(UIElement element, bool value)
        {
            element.SetValue(ValidationErrorProperty, value);
        }

        public static bool GetValidationError(UIElement element)
        {
            return (bool)element.GetValue(ValidationErrorProperty);
        }
    }
}
