using System.Windows;

namespace BlankSheetMusic
{
    /// <summary>
    /// Starts the program and opens MainWindow, as App.xaml's StartupUri names.
    /// </summary>
    public partial class App : Application
    {
    }
}
