/*
 * Holds a current value with Min and Max bounds that DoubleRangeValidationRule reads. Each setter
 * raises PropertyChanged on every assignment, even when the value is unchanged, and nothing keeps
 * Min below Max or CurrentValue between them.
 */
namespace Validation
{
    public class DoubleRangeModel : PropertyChangedNotifier
    {
        private double _currentValue;
        private double _min;
        private double _max;

        public double CurrentValue
        {
            get { return _currentValue; }
            set
            {
                _currentValue = value;
                OnPropertyChanged("CurrentValue");
            }
        }

        public double Min
        {
            get { return _min; }
            set
            {
                _min = value;
                OnPropertyChanged("Min");
            }
        }

        public double Max
        {
            get { return _max; }
            set
            {
                _max = value;
                OnPropertyChanged("Max");
            }
        }
    }
}
