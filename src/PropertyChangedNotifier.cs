using System.Linq;

using System.ComponentModel;

namespace Validation
{
    /// <summary>
    /// A parent class providing the notification of a change of a Property. All Model classes should inherit
    /// from this class.
    /// </summary>
    public class PropertyChangedNotifier : INotifyPropertyChanged
    {
        #region event handling
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            // Copying the delegate first means a handler removed on another thread, between the
            // check and the call, cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion event handling
    }
}
