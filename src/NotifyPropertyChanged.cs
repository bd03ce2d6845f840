using System.ComponentModel;

namespace IxreNo
{
    /// <summary>
    /// Base of the data-binding models: raises PropertyChanged with the changed property's name.
    /// </summary>
    [TypeDescriptionProvider(typeof(NotifyPropertyChangedEvents))]
    public abstract class NotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
