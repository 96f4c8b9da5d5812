/*
 * Code-behind of the preset image view. It exposes one static instance, and the private
 * constructor stops any other from being made.
 */
using System.Windows.Controls;

namespace PictureProcess.Views.Controls
{
    public partial class PresetImageControl : UserControl
    {
        public static PresetImageControl Instance { get; } = new PresetImageControl();

        private PresetImageControl()
        {
            this.InitializeComponent();
        }
    }
}
