/*
 * Code-behind of the main window; its constructor only loads the XAML layout.
 */
using System.Windows;

namespace PictureProcess
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            this.InitializeComponent();
        }
    }
}
