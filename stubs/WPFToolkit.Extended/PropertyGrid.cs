// Stand-in for the property grid of the Extended WPF Toolkit (assembly WPFToolkit.Extended),
// which no registry here serves. Written from its callers in src/, with only the members they use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Xceed.Wpf.Toolkit.PropertyGrid
{
    public delegate void PropertyValueChangedEventHandler(object sender, PropertyValueChangedEventArgs e);

    public class PropertyValueChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Lists the browsable properties of SelectedObject, grouped by Category, each with an editor
    /// bound to its item's Value.
    /// </summary>
    public class PropertyGrid : ContentControl
    {
        object _selectedObject;

        public event PropertyValueChangedEventHandler PropertyValueChanged;

        public List<PropertyItem> Properties { get; private set; }

        public PropertyGrid()
        {
            Properties = new List<PropertyItem>();
        }

        /// <summary>
        /// Each set lists the object afresh, even when it is the same object.
        /// </summary>
        public object SelectedObject
        {
            get
            {
                return _selectedObject;
            }
            set
            {
                _selectedObject = value;
                Properties = TypeDescriptor.GetProperties(value, new Attribute[] { BrowsableAttribute.Yes })
                    .Cast<PropertyDescriptor>()
                    .Select(descriptor => new PropertyItem(this, descriptor))
                    .ToList();

                StackPanel list = new StackPanel();
                foreach (IGrouping<string, PropertyItem> category in Properties.GroupBy(item => item.Descriptor.Category))
                {
                    list.Children.Add(new TextBlock { Text = category.Key, FontWeight = FontWeights.Bold, Margin = new Thickness(2, 6, 2, 2) });
                    foreach (PropertyItem item in category)
                    {
                        list.Children.Add(CreateRow(item));
                    }
                }
                Content = new ScrollViewer { Content = list, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
            }
        }

        static FrameworkElement CreateRow(PropertyItem item)
        {
            Binding binding = new Binding("Value")
            {
                Source = item,
                Mode = item.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay,
            };
            Control editor;
            if (item.Descriptor.PropertyType == typeof(bool))
            {
                editor = new CheckBox();
                editor.SetBinding(CheckBox.IsCheckedProperty, binding);
            }
            else
            {
                binding.ValidatesOnExceptions = true;
                editor = new TextBox();
                editor.SetBinding(TextBox.TextProperty, binding);
            }

            DockPanel row = new DockPanel { Margin = new Thickness(2) };
            TextBlock label = new TextBlock { Text = item.Descriptor.DisplayName, Width = 160 };
            DockPanel.SetDock(label, Dock.Left);
            row.Children.Add(label);
            row.Children.Add(editor);
            return row;
        }

        internal void RaisePropertyValueChanged()
        {
            if (PropertyValueChanged != null)
            {
                PropertyValueChanged(this, new PropertyValueChangedEventArgs());
            }
        }
    }

    /// <summary>
    /// One property of the grid's SelectedObject. Value holds what was last entered, which the
    /// object's setter may have refused.
    /// </summary>
    public class PropertyItem : INotifyPropertyChanged
    {
        readonly PropertyGrid _grid;
        object _value;

        public event PropertyChangedEventHandler PropertyChanged;

        internal PropertyDescriptor Descriptor { get; private set; }

        public string Name
        {
            get { return Descriptor.Name; }
        }

        public bool IsReadOnly
        {
            get { return Descriptor.IsReadOnly; }
        }

        internal PropertyItem(PropertyGrid grid, PropertyDescriptor descriptor)
        {
            _grid = grid;
            Descriptor = descriptor;
            _value = descriptor.GetValue(grid.SelectedObject);
        }

        /// <summary>
        /// Text is converted to the property's type, blank text to null. Text that does not
        /// convert throws and Value stays as it was. A value that is not null is written to the
        /// selected object; when its setter refuses it by throwing (the descriptor passes on the
        /// setter's own exception), Value keeps it all the same, so that the PropertyValueChanged
        /// handler finds and reports it.
        /// </summary>
        public object Value
        {
            get
            {
                return _value;
            }
            set
            {
                string text = value as string;
                if (text != null && Descriptor.PropertyType != typeof(string))
                {
                    value = string.IsNullOrWhiteSpace(text) ? null : Descriptor.Converter.ConvertFromString(text);
                }

                _value = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Value"));
                }

                if (value != null)
                {
                    try
                    {
                        Descriptor.SetValue(_grid.SelectedObject, value);
                    }
                    catch (Exception)
                    {
                    }
                }
                _grid.RaisePropertyValueChanged();
            }
        }
    }
}

namespace Xceed.Wpf.Toolkit.PropertyGrid.Editors
{
    public interface ITypeEditor
    {
        FrameworkElement ResolveEditor(PropertyItem propertyItem);
    }
}
