using System.ComponentModel;

namespace RalroNia.Tools
{
    /// <summary>
    /// Base of the bindable models. It holds no state of its own, so the models stay XML-serializable.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
