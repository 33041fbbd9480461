namespace Utility.Model
{
    /// <summary>
    /// IDModel
    /// </summary>
    public class IDModel : ModelBase
    {
        /// <summary>
        /// Agent ID
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Checkbox whether Agent to do optional task or not
        /// </summary>
        public bool IsSelected
        {
            // Setting the value always raises change notification, even when it is unchanged, so
            // bound views refresh.
            get { return _IsSelected; }
            set
            {
                _IsSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Determines wheter Agent to do optional task or not
        /// </summary>
        private bool _IsSelected;
    }
}
