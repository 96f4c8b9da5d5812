using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PictureProcess.Views.Controls
{
    /// <summary>
    /// The plain overlay shown over the whole window while an operation or a save runs.
    /// </summary>
    public class LoadingControl : UserControl
    {
        public static LoadingControl Instance { get; } = new LoadingControl();

        private LoadingControl()
        {
            this.Background = new SolidColorBrush(Color.FromArgb(128, 0, 0, 0));
            this.Content = new TextBlock
            {
                Text = "Working...",
                FontSize = 24,
                Foreground = Brushes.White,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };
        }
    }
}
