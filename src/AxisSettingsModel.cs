/*
 * Holds the full value range of an axis and a display range inside it, and raises PropertyChanged
 * for each property whose value actually changes. Setting either full-range bound also moves the
 * matching display bound to the same number, so a new range resets the view to that edge. The
 * display setter's notification fires before the full-range one. These setters do not keep the
 * display bounds inside the full range; AxisDisplayRangeValidationRule corrects them.
 */
namespace Validation
{
    /// <summary>
    /// This class provides all properties representing the settings for the x axis of the chart. The class is the Model
    /// in the MVVM pattern.
    /// </summary>
    public class AxisSettingsModel : PropertyChangedNotifier
    {
        private double actualMinimumDisplayValue;
        private double actualMaximumDisplayValue;
        private double actualMinimumValue;
        private double actualMaximumValue;

        public double ActualMinimumDisplayValue
        {
            get
            {
                return actualMinimumDisplayValue;
            }
            set
            {
                // Exact double comparison: assigning the current value again raises no event.
                if (value != actualMinimumDisplayValue)
                {
                    actualMinimumDisplayValue = value;
                    OnPropertyChanged("ActualMinimumDisplayValue");
                }
            }
        }

        public double ActualMaximumDisplayValue
        {
            get
            {
                return actualMaximumDisplayValue;
            }
            set
            {
                if (actualMaximumDisplayValue != value)
                {
                    actualMaximumDisplayValue = value;
                    OnPropertyChanged("ActualMaximumDisplayValue");
                }
            }
        }

        public double ActualMinimumValue
        {
            get
            {
                return actualMinimumValue;
            }
            set
            {
                if (actualMinimumValue != value)
                {
                    // E.g. setting ActualMinimumValue to 150 also sets the display min to 150,
                    // which raises its own ActualMinimumDisplayValue event before this property's
                    // event.
                    actualMinimumValue = value;
                    // furthermore adjust the display value
                    ActualMinimumDisplayValue = value;
                    OnPropertyChanged("ActualMinimumValue");
                }
            }
        }

        public double ActualMaximumValue
        {
            get
            {
                return actualMaximumValue;
            }
            set
            {
                if (actualMaximumValue != value)
                {
                    actualMaximumValue = value;
                    // furthermore adjust the display value
                    ActualMaximumDisplayValue = value;
                    OnPropertyChanged("ActualMaximumValue");
                }
            }
        }

    }
}
