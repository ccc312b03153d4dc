using System.ComponentModel;

namespace PanelAnchise
{
    /// <summary>
    /// A node of the connection view: the model that ConnectionModel.Target points at.
    /// </summary>
    class NodeModel : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged implementation

        /// <summary>
        /// Event handler for NotifyPropertyUpdated.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// When a property changes it will raise the PropertyChanged event to propagate the change.
        /// </summary>
        protected virtual void NotifyPropertyUpdated(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
