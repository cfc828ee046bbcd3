using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using System.Text;

using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace Validation
{
    /// <summary>
    /// This converter converts the validation errors to a message.
    /// </summary>
    [ValueConversion(typeof(ReadOnlyObservableCollection<ValidationError>), typeof(string))]
    public class ValidationErrorToErrorMessageConverter : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// Cached per markup-extension instance, so every XAML use that creates a new extension
        /// gets its own converter.
        /// </summary>
        private ValidationErrorToErrorMessageConverter _mySelf;

        /// <summary>
        /// This method returns the converter instance to be used in XAML.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // singleton design pattern:
            if (_mySelf == null)
            {
                _mySelf = new ValidationErrorToErrorMessageConverter();
            }
            return _mySelf;
        }

        #region IValueConverter
        /// <summary>
        /// Convert.
        /// </summary>
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // Any value that is not a validation error collection, null included, yields empty
            // text.
            ReadOnlyObservableCollection<ValidationError> errors = value as ReadOnlyObservableCollection<ValidationError>;
            StringBuilder returnStringBuilder = new StringBuilder();

            if (null != errors)
            {
                foreach (var error in errors)
                {
                    // One line per error, in collection order. Every line ends with a line break,
                    // the last one too.
                    returnStringBuilder.AppendLine(error.ErrorContent.ToString());
                }
            }

            return returnStringBuilder;
        }

        /// <summary>
        /// ConvertBack. Not used so a NotSupported Exception is thrown.
        /// </summary>
        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            throw (new System.NotSupportedException());
        }
        #endregion IValueConverter

    }
}
