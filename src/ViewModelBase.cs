using System.ComponentModel;

namespace Evritra.BootableGenerator
{
    /// <summary>
    /// Base class to be created by all the ViewModels.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        #region Events

        /// <summary>
        /// Event fired when a property of the ViewModel changes its value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Methods

        /// <summary>
        /// Re-evaluates the binding expressions that use the specified property of the ViewModel.
        /// </summary>
        /// <param name="name">The name of the ViewModel property.</param>
        protected virtual void OnPropertyChanged(string name)
        {
            // The handler is copied first, so a subscriber removed between the null check and the
            // call cannot cause a NullReferenceException.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                // A null or empty name tells WPF bindings that every property changed.
                propertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion Methods
    }
}
