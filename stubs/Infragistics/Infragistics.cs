// Stand-in for the commercial Infragistics WPF control library, which no registry here serves.
// It holds only the members that src/ uses, built on WPF's own DataGrid and CheckBox.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Editors;

[assembly: XmlnsDefinition("http://infragistics.com/DataPresenter", "Infragistics.Windows.DataPresenter")]
[assembly: XmlnsDefinition("http://infragistics.com/Editors", "Infragistics.Windows.Editors")]

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>
    /// Shows the items of DataSource as records with a field per property; bool fields are
    /// edited through a XamCheckEditor.
    /// </summary>
    public class XamDataGrid : DataGrid
    {
        public static readonly DependencyProperty DataSourceProperty = DependencyProperty.Register("DataSource",
            typeof(IEnumerable), typeof(XamDataGrid), new PropertyMetadata((d, e) => ((XamDataGrid)d).ItemsSource = (IEnumerable)e.NewValue));

        public event EventHandler<EditModeEndingEventArgs> EditModeEnding;

        public XamDataGrid()
        {
            CanUserAddRows = false;
        }

        public IEnumerable DataSource
        {
            get { return (IEnumerable)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        protected override void OnAutoGeneratingColumn(DataGridAutoGeneratingColumnEventArgs e)
        {
            if (e.PropertyType == typeof(bool))
            {
                // The record gets the value only when the editor's edit ends and is accepted.
                FrameworkElementFactory editor = new FrameworkElementFactory(typeof(XamCheckEditor));
                editor.SetBinding(ToggleButton.IsCheckedProperty, new Binding(e.PropertyName) { UpdateSourceTrigger = UpdateSourceTrigger.Explicit });
                e.Column = new DataGridTemplateColumn { Header = e.PropertyName, IsReadOnly = true, CellTemplate = new DataTemplate { VisualTree = editor } };
            }
            base.OnAutoGeneratingColumn(e);
        }

        internal void OnEditModeEnding(EditModeEndingEventArgs e)
        {
            if (EditModeEnding != null)
                EditModeEnding(this, e);
        }
    }

    public class Field
    {
        public string Name { get; internal set; }
    }

    public class Cell
    {
        public Field Field { get; internal set; }
    }
}

namespace Infragistics.Windows.DataPresenter.Events
{
    public class EditModeEndingEventArgs : EventArgs
    {
        public Cell Cell { get; internal set; }
        public XamCheckEditor Editor { get; internal set; }
        public bool AcceptChanges { get; set; }
    }
}

namespace Infragistics.Windows.Editors
{
    public class XamCheckEditor : CheckBox
    {
        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent("ValueChanged",
            RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<object>), typeof(XamCheckEditor));

        public event RoutedPropertyChangedEventHandler<object> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        public object Value
        {
            get { return IsChecked; }
        }

        protected override void OnToggle()
        {
            object oldValue = Value;
            base.OnToggle();
            RaiseEvent(new RoutedPropertyChangedEventArgs<object>(oldValue, Value, ValueChangedEvent));
        }

        /// <summary>
        /// Raises the owning grid's EditModeEnding, then commits the value to the record, or puts
        /// the record's value back when AcceptChanges was set to false.
        /// </summary>
        public void EndEditMode(bool acceptChanges, bool force)
        {
            BindingExpression value = GetBindingExpression(IsCheckedProperty);
            EditModeEndingEventArgs e = new EditModeEndingEventArgs
            {
                Cell = new Cell { Field = new Field { Name = value.ParentBinding.Path.Path } },
                Editor = this,
                AcceptChanges = acceptChanges
            };
            DependencyObject grid = this;
            while (!(grid is XamDataGrid))
                grid = VisualTreeHelper.GetParent(grid);
            ((XamDataGrid)grid).OnEditModeEnding(e);
            if (e.AcceptChanges)
                value.UpdateSource();
            else
                value.UpdateTarget();
        }
    }
}
