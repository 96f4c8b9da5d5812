/*
 * A view model with no state of its own: SetSource does nothing, and Cleanup runs only the base
 * cleanup.
 */
using GalaSoft.MvvmLight;

namespace PictureProcess.ViewModels.Controls
{
    public class PresetImageControlViewModel : ViewModelBase
    {
        public PresetImageControlViewModel()
        {

        }
        public void SetSource()
        {
        }

        public override void Cleanup()
        {
            base.Cleanup();
        }
    }

}
