/*
 * Runs the picture-editing menu: it fills ButtonMenuObservableCollection with entries from the
 * MenuTypes enum, from the bitmaps of ImageMaps or PhotoFrames, or from public static PicProcess
 * methods carrying an enabled MenuAttribute, and runs a chosen operation by reflection through
 * InvokeMethod. Two shared bitmaps in CommonData.Instance hold the state: SourceBitmap is the
 * committed picture and PreviewBitmap the edited one on show. Operations write only the preview;
 * EndInteractionButtonClicked commits it to the source, while the back button and each new menu
 * click reset the preview to the source. Saving and one-shot operations run on tasks behind the
 * loading overlay and return to the dispatcher for UI work.
 */
using CommonServiceLocator;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

using Microsoft.Win32;

using PictureProcess.Helpers;
using PictureProcess.Properties;
using PictureProcess.Views.Controls;

using PictureProcessLibrary;

using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

using Utilities.Attributes;
using Utilities.Enums;

namespace PictureProcess.ViewModels.Controls
{
    public partial class MenuControlViewModel : ViewModelBase
    {
        private MenuTypes _currentMenuType;

        public MenuTypes CurrentMenuType
        {
            get => _currentMenuType;
            set
            {
                // Stored first, because SetSource goes on to InitMenuObservableCollection, which
                // reads CurrentMenuType to name the Mapping and Adding entries; assigning it
                // afterwards would name them after the previous type.
                _currentMenuType = value;
                // Rebuilds the menu list for the new type; MenuTypes.All gives the root list.
                this.SetSource(value);

                UpdateCenterContentControl();
                this.RaisePropertyChanged(nameof(this.CurrentMenuType));
            }
        }

        /// <summary>
        /// Computed, so the CurrentMenuAttribute setter raises its change; confirming is enabled
        /// once any entry is selected, and null disables it.
        /// </summary>
        public bool IsEnableConfirm => this.CurrentMenuAttribute != null;

        private MenuAttribute _currentMenuAttribute { get; set; }

        public MenuAttribute CurrentMenuAttribute
        {
            get => this._currentMenuAttribute;
            set
            {
                // Cleared while the slider is set up, so the SliderValue setter's
                // ImageBitmapSourcePreview call finds no PictureAdjust entry and runs no
                // adjustment while the range is only half set.
                this._currentMenuAttribute = null;
                if (value?.Interactive == InteractiveTypes.PictureAdjust)
                {
                    // A PictureAdjust entry seeds the slider: ValueRange[0] is the minimum and
                    // ValueRange[1] the maximum, so a range of {-100, 100} with default 0 puts the
                    // thumb at 0 between -100 and 100. Other entries leave the slider values
                    // unchanged.
                    this.SliderValue = value.DefaultValue;
                    this.SliderMinValue = value.ValueRange[0];
                    this.SliderMaxValue = value.ValueRange[1];
                }
                this._currentMenuAttribute = value;

                // Runs after the new entry is stored, so UpdateCenterContentControl sees it.
                UpdateCenterContentControl();

                this.RaisePropertyChanged(nameof(this.IsEnableConfirm));
                this.RaisePropertyChanged(nameof(this.CurrentMenuAttribute));
            }
        }

        private int _sliderValue { get; set; }

        public int SliderValue
        {
            get => this._sliderValue;
            set
            {
                // Every change recomputes the preview from the source through
                // ImageBitmapSourcePreview, which does nothing unless a PictureAdjust entry is
                // selected.
                this._sliderValue = value;
                this.ImageBitmapSourcePreview();

                this.RaisePropertyChanged(nameof(this.SliderValue));
            }
        }

        private int _sliderMaxValue { get; set; }

        public int SliderMaxValue
        {
            get => this._sliderMaxValue;
            set
            {
                this._sliderMaxValue = value;
                this.RaisePropertyChanged(nameof(this.SliderMaxValue));
            }
        }

        private int _sliderMinValue { get; set; }

        public int SliderMinValue
        {
            get => this._sliderMinValue;
            set
            {
                this._sliderMinValue = value;
                this.RaisePropertyChanged(nameof(this.SliderMinValue));
            }
        }

        public RelayCommand OpenFileButtonClickedCommand { get; set; }
        public RelayCommand MenuTypeBackupButtonClickedCommand { get; set; }
        public RelayCommand EndInteractionButtonClickedCommand { get; set; }
        public RelayCommand DownloadButtonClickedCommand { get; set; }
        /// <summary>
        /// The user's Pictures folder: saved pictures go here, and
        /// OpenUserDownloadsFileButtonClicked opens it in Explorer.
        /// </summary>
        private string _userImageFileDir { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
        public RelayCommand OpenUserDownloadsFileButtonClickedCommand { get; set; }

        public ObservableCollection<MenuAttribute> ButtonMenuObservableCollection { get; set; } = new ObservableCollection<MenuAttribute>();

        public RelayCommand<MenuAttribute> MenuButtonClickedCommand { get; set; }

        public MenuControlViewModel()
        {
            // Wires each button command to its handler; none has a can-execute check, so all of
            // them are always executable.
            this.OpenFileButtonClickedCommand = new RelayCommand(this.OpenFileButtonClicked);
            this.MenuTypeBackupButtonClickedCommand = new RelayCommand(this.MenuTypeBackupButtonClicked);
            this.MenuButtonClickedCommand = new RelayCommand<MenuAttribute>(this.MenuButtonClicked);
            this.EndInteractionButtonClickedCommand = new RelayCommand(this.EndInteractionButtonClicked);
            this.DownloadButtonClickedCommand = new RelayCommand(this.DownloadButtonClicked);
            this.OpenUserDownloadsFileButtonClickedCommand = new RelayCommand(this.OpenUserDownloadsFileButtonClicked);

            // Every add or clear re-raises the collection property; SetSource() then builds the
            // root MenuTypes.All list.
            this.ButtonMenuObservableCollection.CollectionChanged += this.ButtonMenuObservableCollection_CollectionChanged;
            this.SetSource();
        }

        private void OpenUserDownloadsFileButtonClicked()
        {
            // Opens that folder in Explorer, where files written by DownloadButtonClicked appear.
            Process.Start("explorer.exe", this._userImageFileDir);
        }

        private void DownloadButtonClicked()
        {
            // Nothing is loaded, so a tip is shown and no file is written.
            if (CommonData.Instance.SourceBitmap == null)
            {
                new TipControl(Resources.NoSaveDataTip);
                return;
            }

            ServiceLocator.Current.GetInstance<MainViewModel>().FullScreenContent = LoadingControl.Instance;
            // Saves on a worker thread behind the loading overlay. The overlay and the tip are UI
            // elements, so they go back through the dispatcher. A failed save removes the overlay
            // too and shows the error instead of the success tip.
            new Task(() =>
            {
                // Defaults to the success text; a caught exception swaps in its message.
                string tip = Resources.SaveSuccess;
                try
                {
                    // Saves the committed SourceBitmap, not the preview, as PNG under a new GUID
                    // name in the D format (32 hex digits with hyphens), so each save creates a
                    // new file rather than replacing one.
                    CommonData.Instance.SourceBitmap.Save($"{ this._userImageFileDir }/{ Guid.NewGuid():D}.png", System.Drawing.Imaging.ImageFormat.Png);
                }
                catch (Exception ex)
                {
                    tip = ex.Message;
                }
                App.Current.Dispatcher.Invoke(() =>
                {
                    ServiceLocator.Current.GetInstance<MainViewModel>().FullScreenContent = null;
                    new TipControl(tip);
                });
            }).Start();
        }

        private void OpenFileButtonClicked()
        {
            // Offers the common picture extensions plus an all-files option; a file that fails to
            // load as a Bitmap is caught below.
            OpenFileDialog openFile = new OpenFileDialog()
            {
                DefaultExt = $"{Resources.ImageFile}(*.jpg,*.png,*.jpeg,*.bmp,*.gif)|*.jpg;*.png;*.jpeg;*.bmp;*.gif",
                Filter = $"{Resources.ImageFile}(*.jpg,*.png,*.jpeg,*.bmp,*.gif)|*.jpg;*.png;*.jpeg;*.bmp;*.gif|All files(*.*)|*.*",
                RestoreDirectory = false
            };

            // ShowDialog returns null or false when the dialog is cancelled, and nothing changes
            // then.
            if (openFile.ShowDialog() ?? false)
            {
                Bitmap oldSource = CommonData.Instance.SourceBitmap;
                Bitmap oldPreview = CommonData.Instance.PreviewBitmap;
                try
                {
                    // The file is read twice, giving two separate Bitmap objects, so editing the
                    // preview never alters the committed source.
                    CommonData.Instance.SourceBitmap = new Bitmap(Path.GetFullPath(openFile.FileName));
                    CommonData.Instance.PreviewBitmap = new Bitmap(Path.GetFullPath(openFile.FileName));
                }
                catch (Exception ex)
                {
                    // A file that is not a picture leaves the open one in place.
                    new TipControl(ex.Message);
                    return;
                }
                // The pictures opened before are no longer shown or edited.
                oldSource?.Dispose();
                oldPreview?.Dispose();
                // Returns to the root menu for the new picture; the setter rebuilds the list and
                // clears the sliders and the preset grid.
                CurrentMenuType = MenuTypes.All;
            }
        }

        private void MenuTypeBackupButtonClicked()
        {
            // Goes back to the root menu and drops any unconfirmed preview by pointing it at the
            // committed source.
            this.CurrentMenuType = MenuTypes.All;
            CommonData.Instance.PreviewBitmap = CommonData.Instance.SourceBitmap;
        }

        private void MenuButtonClicked(MenuAttribute menuAttr)
        {
            // Without a picture, every menu click is refused and the list is reset to the root
            // entries.
            if (CommonData.Instance.SourceBitmap == null)
            {
                new TipControl(Resources.NoImageTip);
                this.SetSource();
                return;
            }

            // Discards any preview left by an earlier, unconfirmed entry, so each operation starts
            // from the committed source; preview and source are then the same object.
            CommonData.Instance.PreviewBitmap = CommonData.Instance.SourceBitmap;

            // Entries with IsMethod run an operation; the rest carry a MenuTypes value in Val and
            // open that submenu.
            if (menuAttr.IsMethod)
            {
                ServiceLocator.Current.GetInstance<MainViewModel>().FullScreenContent = LoadingControl.Instance;
                new Task(() =>
                {
                    try
                    {
                        switch (menuAttr.Interactive)
                        {
                            // Single entries run their PicProcess method once, on this worker
                            // thread.
                            case InteractiveTypes.Single:
                                ImageProcess(menuAttr);
                                break;
                            case InteractiveTypes.Picture:
                                // Building controls needs the UI thread, so the Picture branch is
                                // marshalled through the dispatcher.
                                App.Current.Dispatcher.Invoke(() =>
                                {
                                    // The grid holds only the one control added here, which
                                    // EndInteractionButtonClicked later reads back.
                                    PresetImageControl.Instance.PresetImgGrid.Children.Clear();
                                    CustomControlLibrary.Controls.CustomImageControl customImageControl = new CustomControlLibrary.Controls.CustomImageControl();
                                    if (menuAttr.MenuType.Equals(MenuTypes.Adding))
                                    {
                                        // Each control gets its own clone, so the bitmap in the
                                        // menu entry is not the object the control holds; Adding
                                        // entries also pass true.
                                        customImageControl.SetSource((menuAttr.Val as Bitmap).Clone() as Bitmap, true);
                                    }
                                    else
                                    {
                                        customImageControl.SetSource((menuAttr.Val as Bitmap).Clone() as Bitmap);
                                    }
                                    PresetImageControl.Instance.PresetImgGrid.Children.Add(customImageControl);
                                    PresetImageControl.Instance.PresetImgGrid.UpdateLayout();
                                });
                                break;
                            case InteractiveTypes.Gif:
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed operation leaves the preview as it was and shows the error.
                        App.Current.Dispatcher.Invoke(() => new TipControl(ex.GetBaseException().Message));
                    }
                    // Hides the overlay after every branch, including Gif, which does nothing, and
                    // after a failure.
                    App.Current.Dispatcher.Invoke(() => ServiceLocator.Current.GetInstance<MainViewModel>().FullScreenContent = null);
                }).Start();
            }
            else
            {
                // Val holds the submenu type; setting CurrentMenuType rebuilds the list for it.
                CurrentMenuType = (MenuTypes)menuAttr.Val;
            }
        }

        private void EndInteractionButtonClicked()
        {
            // Only Picture entries do work here; a PictureAdjust result is already in the preview,
            // and Gif has none.
            switch (this.CurrentMenuAttribute.Interactive)
            {
                case InteractiveTypes.Picture:
                    object[] objs = null;
                    // An empty grid skips the call and commits the preview unchanged.
                    if (PresetImageControl.Instance.PresetImgGrid.Children.Count > 0)
                    {
                        foreach (CustomControlLibrary.Controls.CustomImageControl item in PresetImageControl.Instance.PresetImgGrid.Children)
                        {
                            var position = item.GetPosition;
                            // Mapping passes the preview, a clone of the placed picture, its
                            // top-left position and its displayed size, each cast to int, which
                            // truncates, so 12.7 becomes 12; Adding passes only the preview and
                            // the frame clone.
                            if (this.CurrentMenuAttribute.MenuType.Equals(MenuTypes.Mapping))
                            {
                                // InvokeMethod returns the argument array, and objs[0] is read
                                // below as the result in place of the preview passed in; with one
                                // control in the grid the loop runs once, and with more only the
                                // last call's array is kept.
                                objs = this.InvokeMethod
                                    (
                                        nameof(PicProcess.ImageMap),
                                        CommonData.Instance.PreviewBitmap,
                                        item.SourceBitmap.Clone() as Bitmap,
                                        new Point((int)position.X, (int)position.Y),
                                        (int)item.GetImageWidth,
                                        (int)item.GetImageHeight
                                    );
                            }
                            else if (this.CurrentMenuAttribute.MenuType.Equals(MenuTypes.Adding))
                            {
                                objs = this.InvokeMethod(nameof(PicProcess.ImageFrame), CommonData.Instance.PreviewBitmap, item.SourceBitmap.Clone() as Bitmap);
                            }
                        }
                        // The placed control is removed once its result is taken.
                        PresetImageControl.Instance.PresetImgGrid.Children.Clear();
                        PresetImageControl.Instance.PresetImgGrid.UpdateLayout();
                        if (objs != null)
                            CommonData.Instance.PreviewBitmap = objs[0] as Bitmap;
                    }
                    break;
                case InteractiveTypes.PictureAdjust:
                    break;
                case InteractiveTypes.Gif:
                    break;

            }
            // Commits: the preview becomes the source, which later previews start from.
            CommonData.Instance.SourceBitmap = CommonData.Instance.PreviewBitmap;
            // The attribute is cleared before the slider resets, so the SliderValue setter does
            // not run an adjustment again.
            this.CurrentMenuAttribute = null;
            this.SliderValue = 0;
            this.SliderMinValue = 0;
            this.SliderMaxValue = 0;
        }

        /// <summary>
        /// Clears the current list and state, then fills it for menuType; with no argument it
        /// builds the root list.
        /// </summary>
        public void SetSource(MenuTypes menuType = MenuTypes.All)
        {
            this.Cleanup();
            this.InitMenuObservableCollection(menuType);
        }

        public override void Cleanup()
        {
            // Resets the slider value and range; setting SliderValue runs
            // ImageBitmapSourcePreview, which only works while a PictureAdjust entry is selected.
            this.SliderValue = 0;
            this.SliderMinValue = 0;
            this.SliderMaxValue = 0;
            // Clearing raises CollectionChanged, which re-raises the collection property.
            this.ButtonMenuObservableCollection?.Clear();
            // Removes any picture placed but not confirmed.
            PresetImageControl.Instance.PresetImgGrid?.Children.Clear();
            PresetImageControl.Instance.PresetImgGrid.UpdateLayout();

            base.Cleanup();
        }

        private void InitMenuObservableCollection(MenuTypes menuType)
        {
            // The root list holds the MenuAttribute values EnumHelper gathers for MenuTypes.
            if (menuType.Equals(MenuTypes.All))
            {
                var menuAttrs = EnumHelper.GetTypeValues<MenuTypes, MenuAttribute>();
                if (menuAttrs?.Count() > 0)
                {
                    foreach (var menuAttribute in menuAttrs)
                    {
                        this.ButtonMenuObservableCollection.Add(menuAttribute);
                    }
                }
            }
            else
            {
                switch (menuType)
                {
                    case MenuTypes.Mapping:
                        // Resets the preset view model, then shows the preset-picture grid in the
                        // center.
                        ServiceLocator.Current.GetInstance<PresetImageControlViewModel>().Cleanup();
                        ServiceLocator.Current.GetInstance<MainViewModel>().CenterContentControl = PresetImageControl.Instance;
                        // Every entry in the list gets this same name, read for the current type,
                        // which the CurrentMenuType setter stores before calling here.
                        string mappingName = ResourceLanguageHelper.GetValue(this.CurrentMenuType.ToString());
                        // GetProperties also returns ResourceManager and Culture; the Bitmap
                        // return-type filter drops them, leaving the 44 picture properties of
                        // ImageMaps as entries.
                        var imageMapProperties = typeof(ImageMaps).GetProperties().Where(item => item.GetMethod.ReturnType.Equals(typeof(Bitmap)));
                        if (imageMapProperties?.Count() > 0)
                        {
                            foreach (var property in imageMapProperties)
                            {
                                // Val and Thumb each come from a separate property read.
                                MenuAttribute mappingAttribute = new MenuAttribute(property.GetValue(null), MenuTypes.Mapping, true, true, "", InteractiveTypes.Picture)
                                {
                                    Name = mappingName,
                                    Thumb = ImageHelper.Bitmap2BitmapSource((Bitmap)property.GetValue(null))
                                };
                                this.ButtonMenuObservableCollection.Add(mappingAttribute);
                            }
                        }
                        break;
                    case MenuTypes.Adding:
                        ServiceLocator.Current.GetInstance<PresetImageControlViewModel>().Cleanup();
                        ServiceLocator.Current.GetInstance<MainViewModel>().CenterContentControl = PresetImageControl.Instance;
                        string addingName = ResourceLanguageHelper.GetValue(this.CurrentMenuType.ToString());
                        // Same steps as Mapping, over the 10 frame bitmaps of PhotoFrames.
                        var photoFrameProperties = typeof(PhotoFrames).GetProperties().Where(item => item.GetMethod.ReturnType.Equals(typeof(Bitmap)));
                        if (photoFrameProperties?.Count() > 0)
                        {
                            foreach (var property in photoFrameProperties)
                            {
                                MenuAttribute addingAttribute = new MenuAttribute(property.GetValue(null), MenuTypes.Adding, true, true, "", InteractiveTypes.Picture)
                                {
                                    Name = addingName,
                                    Thumb = ImageHelper.Bitmap2BitmapSource((Bitmap)property.GetValue(null))
                                };
                                this.ButtonMenuObservableCollection.Add(addingAttribute);
                            }
                        }
                        break;
                    default:
                        // Other types list the public static PicProcess methods whose
                        // MenuAttribute is enabled and has this menuType; methods without the
                        // attribute are skipped.
                        var methods = typeof(PicProcess).GetMethods(BindingFlags.Static | BindingFlags.Public);
                        if (methods?.Count() > 0)
                        {
                            foreach (var methodInfo in methods)
                            {
                                MenuAttribute methodAttribute = methodInfo.GetCustomAttribute<MenuAttribute>();
                                if (methodAttribute != null && methodAttribute.IsEnable)
                                {
                                    if (methodAttribute.MenuType.Equals(menuType))
                                    {
                                        this.ButtonMenuObservableCollection.Add(methodAttribute);
                                    }
                                }
                            }
                        }
                        break;
                }
            }

        }

        /// <summary>
        /// Raised on every add, remove or clear, so bindings to the collection property refresh.
        /// </summary>
        private void ButtonMenuObservableCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.RaisePropertyChanged(nameof(this.ButtonMenuObservableCollection));
        }

        private void ImageBitmapSourcePreview()
        {
            // Runs only for a PictureAdjust entry, and needs a loaded SourceBitmap to clone.
            if (CurrentMenuAttribute?.Interactive == InteractiveTypes.PictureAdjust)
            {
                // Each slider move starts from a fresh clone of the source, not from the last
                // preview: moving from 10 to 20 applies 20 once, not 10 and then 20.
                Bitmap clone = CommonData.Instance.SourceBitmap.Clone() as Bitmap;
                Bitmap oldPreview = CommonData.Instance.PreviewBitmap;
                // The adjustment method gets the bitmap and the slider value; objs[0] holds the
                // bitmap slot after the call.
                object[] objs = this.InvokeMethod(this.CurrentMenuAttribute.MethodName, clone, this.SliderValue);
                // Copied into a new Bitmap so the preview is a separate object from the argument
                // slot. The clone, the result and the replaced preview are then released; the
                // preview is kept when it is the source itself.
                CommonData.Instance.PreviewBitmap = new Bitmap(objs[0] as Bitmap);
                clone.Dispose();
                (objs[0] as Bitmap).Dispose();
                if (oldPreview != CommonData.Instance.SourceBitmap)
                    oldPreview?.Dispose();
            }
        }

        private void ImageProcess(MenuAttribute menuAttr)
        {
            // Runs on the worker task from MenuButtonClicked, with the committed source as the
            // only argument.
            object[] objs = this.InvokeMethod(menuAttr.MethodName, CommonData.Instance.SourceBitmap);
            // A null in the first slot leaves the preview on the source.
            if (objs[0] == null)
            {
                CommonData.Instance.PreviewBitmap = CommonData.Instance.SourceBitmap;
            }
            else
            {
                CommonData.Instance.PreviewBitmap = objs[0] as Bitmap;
            }
        }

        /// <summary>
        /// Looks the method up by name on PicProcess in the PictureProcessLibrary assembly and
        /// calls it as static. It returns the argument array rather than the call's return value;
        /// Invoke copies ref and out arguments back into that array, so callers read results from
        /// it at index 0. A name that is not found makes GetMethod return null and the chained
        /// Invoke throw.
        /// </summary>
        private object[] InvokeMethod(string methodName, params object[] parameters)
        {
            Assembly.Load("PictureProcessLibrary")
                .GetType("PictureProcessLibrary.PicProcess")
                .GetMethod(methodName)
                .Invoke(null, parameters);
            return parameters;
        }
    }
}
