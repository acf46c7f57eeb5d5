/*
 * Row model whose Name, Remove and Sure setters act only when the new value differs from the
 * stored one. Name and Remove store the value and raise PropertyChanged. Sure requires a Yes from
 * a message box before it becomes true.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;

namespace WpfApplication1
{
    /// <summary>
    /// Sample class represent the row 
    /// </summary>
    public class Sample: INotifyPropertyChanged
    {
        private string _name;
        private bool   _remove;
        private bool   _sure;

        /// <summary>
        /// The empty delegate lets each setter raise the event with no null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        public string Name 
        {
            get { return _name; }
            set 
            {
                if (value != _name)
                {
                    _name = value;
                    PropertyChanged(this, new PropertyChangedEventArgs("Name"));
                    return;    
                }
                return;
            } 
        }
        public bool Remove 
        {
            get { return _remove; }
            set
            {
                if (value != _remove)
                {
                    _remove = value;
                    PropertyChanged(this, new PropertyChangedEventArgs("Remove"));
                    // The trace line is written only when the value actually changes.
                    Debug.WriteLine(" >>>> Updated Remove set to " + value.ToString());
                    return;
                }
                return;
            } 
        }
        public bool Sure 
        {
            get { return _sure; }
            set 
            {
                if (value != _sure)
                {
                    // Going from true to false stores the value with no prompt and raises no
                    // PropertyChanged.
                    if (_sure && !value)
                    {
                        _sure = value;
                        return;
                    }
                    else if (value)
                    {
                        // For example, going from false to true: answering Yes stores true and
                        // notifies, while answering No leaves _sure false and notifies nothing.
                        if (MessageBoxResult.Yes == MessageBox.Show("Click Yes if you are sure and No to cancel", "Are you sure?", MessageBoxButton.YesNo))
                        {
                            _sure = value;
                            PropertyChanged(this, new PropertyChangedEventArgs("Sure"));
                            Debug.WriteLine(" !!!! Updated Sure set to " + value.ToString()); 
                        }
                        return;
                    }
                }
                return;
            } 
        }
    }
}
