using GalaSoft.MvvmLight;

namespace PictureProcess.ViewModels
{
    public class MainViewModel : ViewModelBase
    {
        private object _centerContentControl;

        /// <summary>
        /// Shown over the preview when not null.
        /// </summary>
        public object CenterContentControl
        {
            get => this._centerContentControl;
            set => this.Set(ref this._centerContentControl, value);
        }

        private object _fullScreenContent;

        /// <summary>
        /// Shown over the whole window when not null.
        /// </summary>
        public object FullScreenContent
        {
            get => this._fullScreenContent;
            set => this.Set(ref this._fullScreenContent, value);
        }
    }
}
