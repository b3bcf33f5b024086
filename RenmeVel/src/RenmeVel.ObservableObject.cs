/*
 * Base class that gives derived types a PropertyChanged event; subclasses call OnPropertyChanged
 * with a property name, and it is raised only when handlers are attached.
 */
namespace RenmeVel
{
    using System;
    using System.ComponentModel;

    [Serializable()]
    public abstract class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
