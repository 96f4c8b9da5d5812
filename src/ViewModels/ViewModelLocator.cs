using CommonServiceLocator;

using GalaSoft.MvvmLight.Ioc;

using PictureProcess.ViewModels.Controls;

namespace PictureProcess.ViewModels
{
    /// <summary>
    /// Registers the view models once, as the app's resource "Locator", and hands them to the
    /// views as their DataContext.
    /// </summary>
    public class ViewModelLocator
    {
        public ViewModelLocator()
        {
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);

            SimpleIoc.Default.Register<MainViewModel>();
            SimpleIoc.Default.Register<MenuControlViewModel>();
            SimpleIoc.Default.Register<PresetImageControlViewModel>();
        }

        public MainViewModel Main => ServiceLocator.Current.GetInstance<MainViewModel>();

        public MenuControlViewModel MenuControl => ServiceLocator.Current.GetInstance<MenuControlViewModel>();

        public PresetImageControlViewModel PresetImageControl => ServiceLocator.Current.GetInstance<PresetImageControlViewModel>();
    }
}
