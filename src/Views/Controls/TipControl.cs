/*
 * A borderless message window that cannot be resized, sizes itself to its text, is centred on the
 * main window it belongs to and stays out of the taskbar.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace PictureProcess.Views.Controls
{
    /// <summary>
    /// A short message over the main window: constructing it shows it, and it closes itself after
    /// two seconds.
    /// </summary>
    public class TipControl : Window
    {
        public TipControl(string text)
        {
            this.Content = new TextBlock { Text = text, Margin = new Thickness(24, 12, 24, 12), Foreground = Brushes.White };
            this.Background = Brushes.DimGray;
            this.WindowStyle = WindowStyle.None;
            this.ResizeMode = ResizeMode.NoResize;
            this.SizeToContent = SizeToContent.WidthAndHeight;
            this.ShowInTaskbar = false;
            this.Owner = Application.Current.MainWindow;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // A DispatcherTimer ticks on the thread that created it, so Close runs on this
            // window's own thread.
            DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(2) };
            timer.Tick += (sender, e) =>
            {
                // Stopping the timer first keeps it from calling Close again on a window that is
                // already closed.
                timer.Stop();
                this.Close();
            };
            timer.Start();
            // Show is not modal, so the constructor returns at once and callers never show the tip
            // themselves.
            this.Show();
        }
    }
}
