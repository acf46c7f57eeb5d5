/*
 * Shows a grid of Sample rows and asks for confirmation before a checked Remove value is
 * committed. The Loaded handler builds the MyData collection, and the setter's notification lets
 * bindings pick it up. The grid's EditModeEnding handler shows a Yes/No box for a checked Remove
 * cell and rejects the edit on No. cValueChanged ends edit mode when a check editor changes, so
 * the prompt appears on the click itself.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;

namespace WpfApplication1
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        ObservableCollection<Sample> _myData;
        /// <summary>
        /// Starting with an empty delegate means PropertyChanged can be raised without a null
        /// check, even when nothing has subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        public ObservableCollection<Sample> MyData
        {
            get { return _myData; }
            set
            {
                // Notifies only when a different collection reference is assigned; assigning the
                // same instance again does nothing.
                if (value != _myData)
                {
                    _myData = value;
                    PropertyChanged(this, new PropertyChangedEventArgs("MyData"));
                }
            }
        }

        public MainWindow()
        {
            InitializeComponent();
            this.grid.EditModeEnding += new EventHandler<EditModeEndingEventArgs>(grid_EditModeEnding);
            this.Loaded += new RoutedEventHandler(MainWindow_Loaded);
        }


        /// <summary>
        /// Handler handle the logic of "Yes/No" confirmation before the "true" 
        /// value can be commited
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void grid_EditModeEnding(object sender, EditModeEndingEventArgs e)
        {
            // Only a Remove cell being set to true is checked; unchecking, or editing any other
            // field, is accepted without a prompt.
            if (e.Cell.Field.Name == "Remove" && (bool)e.Editor.Value)
            {
                if (MessageBoxResult.No == MessageBox.Show("Click Yes if you are sure and No to cancel", "Are you sure?", MessageBoxButton.YesNo))
                {
                    // Rejecting the edit keeps the cell's earlier value, so the row's Remove stays
                    // false.
                    e.AcceptChanges = false;
                }
                Debug.WriteLine("grid_EditModeEnding");
            }
        }

        void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The collection is assigned before the rows are added, so MyData raises
            // PropertyChanged once and each Add is reported through the collection's own change
            // events.
            MyData = new ObservableCollection<Sample>();
            MyData.Add(new Sample()
            {
                Name = "AAA"
            });
            MyData.Add(new Sample()
            {
                Name = "BBB"
            });
            MyData.Add(new Sample()
            {
                Name = "CCC"
            });
            MyData.Add(new Sample()
            {
                Name = "DDD"
            });
        }

        /// <summary>
        /// Event handler for check box's ValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            Infragistics.Windows.Editors.XamCheckEditor ed = sender as Infragistics.Windows.Editors.XamCheckEditor;
            // Ending edit mode right away makes the grid raise EditModeEnding now, not only when
            // focus leaves the cell.
            ed.EndEditMode(true, false);
        }
    }
}
