/*
 * Code-behind of the menu view. A clicked entry's own DataContext is read as its MenuAttribute and
 * handed to the menu view model, which is the control's DataContext.
 */
using PictureProcess.ViewModels.Controls;

using System.Windows;
using System.Windows.Controls;

using Utilities.Attributes;

namespace PictureProcess.Views.Controls
{
    public partial class MenuControl : UserControl
    {
        public MenuControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Selects the clicked entry, then runs it.
        /// </summary>
        private void MenuEntry_Click(object sender, RoutedEventArgs e)
        {
            MenuControlViewModel viewModel = (MenuControlViewModel)this.DataContext;
            MenuAttribute menuAttribute = (MenuAttribute)((FrameworkElement)sender).DataContext;
            // This is set before the command executes, so the entry is already current when the
            // command runs.
            viewModel.CurrentMenuAttribute = menuAttribute;
            viewModel.MenuButtonClickedCommand.Execute(menuAttribute);
        }
    }
}
