/*
 * Provides the INotifyPropertyChanged event so that derived models can call OnPropertyChanged with
 * a property name and notify subscribers.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Utility.Model
{
    public class ModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
