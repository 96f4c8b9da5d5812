using CommonServiceLocator;

using Utilities.Enums;

namespace PictureProcess.ViewModels.Controls
{
    public partial class MenuControlViewModel
    {
        /// <summary>
        /// Puts the plain preview back unless the sticker or frame menu is open, whose branches in
        /// InitMenuObservableCollection put PresetImageControl there.
        /// </summary>
        private void UpdateCenterContentControl()
        {
            if (!this.CurrentMenuType.Equals(MenuTypes.Mapping) && !this.CurrentMenuType.Equals(MenuTypes.Adding))
            {
                ServiceLocator.Current.GetInstance<MainViewModel>().CenterContentControl = null;
            }
        }
    }
}
