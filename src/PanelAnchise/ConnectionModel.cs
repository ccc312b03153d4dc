using System.ComponentModel;

namespace PanelAnchise
{
    class ConnectionModel : INotifyPropertyChanged
    {
        #region Target

        /// <summary>
        /// Target of the connection.
        /// </summary>
        private NodeModel _target;
        /// <summary>
        /// Getter and setter.    
        /// 
        /// </summary>
        public NodeModel Target
        {
            get { return _target; }
            set
            {
                // Assigning the current value again raises no PropertyChanged, so bound views are
                // not refreshed needlessly.
                if (value != _target)
                {
                    _target = value;                    
                    // The name is a literal string. If the property is renamed, update this string
                    // too, or bindings stop receiving the change.
                    NotifyPropertyUpdated("Target");
                }
            }
        }

        #endregion

        #region INotifyPropertyChanged implementation

        /// <summary>
        /// Event handler for NotifyPropertyUpdated.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// When a property changes it will raise the PropertyChanged event to propagate the change.
        /// </summary>
        protected virtual void NotifyPropertyUpdated(
            string propertyName)
        {
            // PropertyChanged is null when nothing is subscribed, and this check avoids a
            // NullReferenceException in that case.
            if (PropertyChanged != null)
            {
                PropertyChanged(this,
                    new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
