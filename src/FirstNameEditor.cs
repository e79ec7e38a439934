using System.Windows.Controls;
using System.Windows.Data;

namespace BlankSheetMusic
{
    /// <summary>
    /// Gives the property grid a grey TextBox bound to the item's Value.
    /// </summary>
    public class FirstNameEditor : Xceed.Wpf.Toolkit.PropertyGrid.Editors.ITypeEditor
    {
        public System.Windows.FrameworkElement ResolveEditor(Xceed.Wpf.Toolkit.PropertyGrid.PropertyItem propertyItem)
        {
            // Create the text editor and bind it to the Value property of the PropertyItem
            TextBox textBox = new TextBox()
            {
                Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gainsboro)
            };

            // The handler fires only because the binding below sets NotifyOnValidationError;
            // without that flag no message box would appear.
            System.Windows.Controls.Validation.AddErrorHandler(textBox, validationError2);

            Binding binding = new Binding("Value")
            {
                Source = propertyItem,
                ValidatesOnExceptions = true,
                ValidatesOnDataErrors = true,
                NotifyOnValidationError = true,
                Mode = propertyItem.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay,
            };

 
            textBox.SetBinding(TextBox.TextProperty, binding);

            return textBox;
        }

        

        void validationError2(object sender, ValidationErrorEventArgs e)
        {
            // You can use any of the properties of e to conditionally show/hide your error message.
            if (e.Action == ValidationErrorEventAction.Added)
            {
                // Shown only when an error is Added, so clearing it (Removed) raises no second
                // popup.
                System.Windows.MessageBox.Show(e.Error.ErrorContent.ToString());
            } }

    }


}
