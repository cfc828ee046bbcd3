/*
 * Checks a proposed axis display bound against the other bounds of the same axis, held in an
 * AxisSettingsModel, and writes a corrected bound back into that model when it rejects the value.
 * The caller attaches a model and chooses which bound this instance guards through the two
 * setters. Until both are set, Validate accepts every value. Because the mode is stored per
 * instance while the model can be shared, one instance guards one bound.
 */
using System;

using System.Windows.Controls;
using System.Globalization;

namespace Validation
{
    /// <summary>
    /// This ValidationRule checks if the DisplayRangeMax is in the interval (DisplayRangeMin, Axis.Maximum]
    /// or if the DisplayRangeMin is in the interval [Axis.Minimum, DisplayRangeMax). 
    /// </summary>
    public class AxisDisplayRangeValidationRule : ValidationRule
    {
        private CheckDisplayRange m_CheckDisplayRange;
        private AxisSettingsModel m_AxisSettingsModel;

        /// <summary>
        /// Starts inert: with no model or with mode None, Validate returns ValidResult for any
        /// input.
        /// </summary>
        public AxisDisplayRangeValidationRule()
        {
            m_CheckDisplayRange= CheckDisplayRange.None;
            m_AxisSettingsModel = null;
        }

        public void setAxisSettingsModel(AxisSettingsModel axisSettingsModel)
        {
            m_AxisSettingsModel = axisSettingsModel;
        }

        public void setCheckDisplayRange(CheckDisplayRange checkDisplayRange)
        {
            m_CheckDisplayRange = checkDisplayRange;
        }

        public override ValidationResult Validate(Object value, CultureInfo cultureInfo)
        {
            if (null == m_AxisSettingsModel)
                return ValidationResult.ValidResult;

            if (m_CheckDisplayRange == CheckDisplayRange.None)
                return ValidationResult.ValidResult;

            if (null == value)
                return ValidationResult.ValidResult;

            // The value must arrive as a boxed double; any other type makes this cast throw.
            double enteredValue = (double)value;
            if (m_CheckDisplayRange == CheckDisplayRange.DisplayRangeMax)
            {
                if (enteredValue <= m_AxisSettingsModel.ActualMinimumDisplayValue)
                {
                    // Keeps the max display bound 0.1 above the min display bound; e.g. with a
                    // display min of 150, entering 120 sets the display max to 150.1 and reports
                    // the entry invalid.
                    m_AxisSettingsModel.ActualMaximumDisplayValue = m_AxisSettingsModel.ActualMinimumDisplayValue + 0.1;
                    return new ValidationResult(false, "Wrong");
                }

                // The upper limit is inclusive: with ActualMaximumValue 850, 850 passes and 850.5
                // resets the display max to 850.
                if (enteredValue > m_AxisSettingsModel.ActualMaximumValue)
                {
                    m_AxisSettingsModel.ActualMaximumDisplayValue = m_AxisSettingsModel.ActualMaximumValue;
                    return new ValidationResult(false, "Wrong");
                }
            }
            else if (m_CheckDisplayRange == CheckDisplayRange.DisplayRangeMin)
            {
                if (enteredValue < m_AxisSettingsModel.ActualMinimumValue)
                {
                    m_AxisSettingsModel.ActualMinimumDisplayValue = m_AxisSettingsModel.ActualMinimumValue;
                    return new ValidationResult(false, "Wrong");
                }

                // Mirrors the max branch: the min display bound must stay strictly below the max
                // display bound, otherwise it is set 0.1 below it.
                if (enteredValue >= m_AxisSettingsModel.ActualMaximumDisplayValue)
                {
                    m_AxisSettingsModel.ActualMinimumDisplayValue = m_AxisSettingsModel.ActualMaximumDisplayValue - 0.1;
                    return new ValidationResult(false, "Wrong");
                }
            }

            return ValidationResult.ValidResult;
        }

        public enum CheckDisplayRange
        {
            DisplayRangeMin,
            DisplayRangeMax,
            None
        };
    }
}
