/*
 * Checks that assigning an axis limit on AxisSettingsModel moves the matching display value to it
 * and raises the display value's change notification before the limit's, and that assigning a
 * limit its current value changes neither display value and raises nothing. Each test records
 * notification names through a handler attached by the helper.
 */
using System.Collections.Generic;
using Xunit;

namespace Validation.Tests
{
    public class AxisSettingsModelTests
    {
        /// <summary>
        /// The handler appends each PropertyName in the order raised, so the list can be compared
        /// as a sequence; changes made before this call are not recorded.
        /// </summary>
        private static List<string> RecordNotifications(AxisSettingsModel model)
        {
            List<string> names = new List<string>();
            model.PropertyChanged += (sender, e) => names.Add(e.PropertyName);
            return names;
        }

        [Fact]
        public void SettingTheAxisLimitsMovesTheDisplayRangeAndNotifiesTheDisplayValueFirst()
        {
            AxisSettingsModel model = new AxisSettingsModel();
            List<string> names = RecordNotifications(model);

            // As MainWindow starts it.
            model.ActualMaximumValue = 850;
            model.ActualMinimumValue = 150;

            Assert.Equal(850, model.ActualMaximumDisplayValue);
            Assert.Equal(150, model.ActualMinimumDisplayValue);
            Assert.Equal(new[] { "ActualMaximumDisplayValue", "ActualMaximumValue",
                                 "ActualMinimumDisplayValue", "ActualMinimumValue" }, names);
        }

        [Fact]
        public void SettingAnAxisLimitToItsValueKeepsTheDisplayValueAndNotifiesNothing()
        {
            AxisSettingsModel model = new AxisSettingsModel();
            model.ActualMaximumValue = 850;
            model.ActualMinimumValue = 150;
            model.ActualMaximumDisplayValue = 700;
            model.ActualMinimumDisplayValue = 200;
            // Recording starts after setup, so only the repeated assignments below can add names.
            List<string> names = RecordNotifications(model);

            // What the axis text boxes write back when they lose focus unchanged.
            model.ActualMaximumValue = 850;
            model.ActualMinimumValue = 150;

            Assert.Equal(700, model.ActualMaximumDisplayValue);
            Assert.Equal(200, model.ActualMinimumDisplayValue);
            Assert.Empty(names);
        }
    }
}
