using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;

namespace Validation
{
    class DoubleRangeValidationRule : ValidationRule
    {
        private DoubleRangeModel m_DoubleRangeModel;

        public DoubleRangeValidationRule()
        {
        }

        public void setDoubleRangeModel(DoubleRangeModel doubleRangeModel)
        {
            m_DoubleRangeModel = doubleRangeModel;
        }

        public override ValidationResult Validate(Object value, CultureInfo cultureInfo)
        {
            // Unlike the axis rule, a missing model rejects every value.
            if (m_DoubleRangeModel == null)
                return new ValidationResult(false, "No DoubleRangeModel is set!");

            //use english just for the logic, leaving the thread's culture as it is
            CultureInfo english = CultureInfo.CreateSpecificCulture("en-US");
            // The raw text arrives here because the rule runs before conversion to double.
            string valueString = value as string;

            if (null == valueString)
                return new ValidationResult(false, "String conversion error.");

            double valueToCheck;
            // Parsing uses the culture above, so "210.5" reads as 210.5. Both bounds are
            // inclusive: with Min 100 and Max 300, 300 is accepted and 300.01 is rejected.
            if (!double.TryParse(valueString, NumberStyles.Float | NumberStyles.AllowThousands, english, out valueToCheck)
                || valueToCheck < m_DoubleRangeModel.Min
                || valueToCheck > m_DoubleRangeModel.Max)

            {
                return new ValidationResult(false,
                    string.Format(english, "Please enter a number between {0} and {1}.",
                    m_DoubleRangeModel.Min, m_DoubleRangeModel.Max));
            }
            else
                return ValidationResult.ValidResult;

        }
    }
}
