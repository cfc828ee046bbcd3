// Stand-in for the outside numeric editor of the XML namespace http://infragistics.com/Editors, which no
// package registry serves. It holds only what MainWindow.xaml uses: a TextBox whose text is converted
// to ValueType and set as Value, and which shows Value when it changes from the bound model.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://infragistics.com/Editors", "Editors.StandIn")]

namespace Editors.StandIn
{
    public class XamNumericEditor : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(object), typeof(XamNumericEditor),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        private bool m_SettingValueFromText;

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public Type ValueType { get; set; }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            XamNumericEditor editor = (XamNumericEditor)d;
            // The text that set this value stays as it was typed.
            if (!editor.m_SettingValueFromText)
                editor.Text = Convert.ToString(e.NewValue, CultureInfo.CurrentCulture);
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            object value;
            try
            {
                value = Convert.ChangeType(Text, ValueType, CultureInfo.CurrentCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                return;
            }

            m_SettingValueFromText = true;
            try
            {
                // SetCurrentValue keeps the binding, which writes the value to the model.
                SetCurrentValue(ValueProperty, value);
            }
            finally
            {
                m_SettingValueFromText = false;
            }
        }
    }
}
