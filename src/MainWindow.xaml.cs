/*
 * Builds the window and then wires the validation objects declared as window resources: it fetches
 * both models and the three rules by key, seeds the models, and hands each rule its model and, for
 * the axis rules, the bound to guard. Text typed into ValueTextBox reaches its model only when Tab
 * or Return is pressed and the binding's rules pass.
 */
using System.Linq.Expressions;

using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Data;

namespace Validation
{
    /// <summary>
    /// This window shows the validation of an entered value and of the display range of an axis.
    /// </summary>
    public partial class MainWindow : Window
    {
        private DoubleRangeModel m_DoubleRangeModel;
        private DoubleRangeValidationRule m_DoubleRangeValidationRule;
        private AxisSettingsModel m_XAxisSettingsModel;
        private AxisDisplayRangeValidationRule m_AxisDisplayMaxRangeValidationRule, m_AxisDisplayMinRangeValidationRule;

        public MainWindow()
        {
            // Must run first, since it loads the resources read by the lookups below; a missing or
            // differently typed resource makes the "as" cast yield null and the next call throw.
            InitializeComponent();

            m_DoubleRangeModel = this.Resources["DoubleRangeModel"] as DoubleRangeModel;
            m_DoubleRangeModel.CurrentValue = 210.5;
            m_DoubleRangeModel.Min = 100;
            m_DoubleRangeModel.Max = 300;

            m_DoubleRangeValidationRule = this.Resources["DoubleRangeValidationRule"] as DoubleRangeValidationRule;
            m_DoubleRangeValidationRule.setDoubleRangeModel(m_DoubleRangeModel);

            m_XAxisSettingsModel = this.Resources["XAxisSettingsModel"] as AxisSettingsModel;
            // Each bound setter also sets its display bound, so the display range starts at 150 to
            // 850.
            m_XAxisSettingsModel.ActualMaximumValue = 850;
            m_XAxisSettingsModel.ActualMinimumValue = 150;

            m_AxisDisplayMaxRangeValidationRule = this.Resources["AxisDisplayMaxRangeValidationRule"] as AxisDisplayRangeValidationRule;
            m_AxisDisplayMaxRangeValidationRule.setAxisSettingsModel(m_XAxisSettingsModel);
            // Both axis rules share one model but guard different bounds, so a correction written
            // by one rule is seen by the other.
            m_AxisDisplayMaxRangeValidationRule.setCheckDisplayRange(AxisDisplayRangeValidationRule.CheckDisplayRange.DisplayRangeMax);

            m_AxisDisplayMinRangeValidationRule = this.Resources["AxisDisplayMinRangeValidationRule"] as AxisDisplayRangeValidationRule;
            m_AxisDisplayMinRangeValidationRule.setAxisSettingsModel(m_XAxisSettingsModel);
            m_AxisDisplayMinRangeValidationRule.setCheckDisplayRange(AxisDisplayRangeValidationRule.CheckDisplayRange.DisplayRangeMin);
        }

        private void ValueTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Tab || e.Key == Key.Return)
            {
                BindingExpression expression = ValueTextBox.GetBindingExpression(TextBox.TextProperty);
                // ValidateWithoutUpdate runs the binding's rules on the typed text, and the value
                // is pushed to the source only if they all pass, e.g. 210.5 within 100 to 300.
                if (expression.ValidateWithoutUpdate())
                    expression.UpdateSource();
            }
        }

    }
}
