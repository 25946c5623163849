/*
 * A Xamarin.Forms view that lets the user pick photos from the device, shrinks them and keeps them
 * in the bindable Images list, drawing one row per image with a name label and a delete icon.
 * Adding or removing an image changes the list in place, so the code raises the Images change by
 * hand, which makes OnPropertyChanged call Set to rebuild every row. Validate checks an externally
 * supplied error before a required check, and together they drive IsValid and ErrorMessage. The
 * upload button refuses new picks once the shown rows reach ImagesLimit.
 */
using Bratero.EnvisionApps.Library.AppCore.Controls;
using Bratero.EnvisionPlatform.Library.Model.Tco;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Acr.UserDialogs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.Library.AppCore.CustomControls
{
    public partial class ImageUploader : ContentView, IControl
    {
        /// <summary>
        /// The defaultValueCreator gives each control instance its own empty list instead of one
        /// default list shared by all instances.
        /// </summary>
        public static readonly BindableProperty ImagesProperty = BindableProperty.Create("Images", typeof(List<ImageDetails>), typeof(ImageUploader), null, BindingMode.TwoWay, defaultValueCreator: bindable => new List<ImageDetails>());
        public static readonly BindableProperty RequiredProperty = BindableProperty.Create(propertyName: "Required", returnType: typeof(bool), declaringType: typeof(ImageUploader), defaultValue: true, defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty IsValidProperty = BindableProperty.Create(propertyName: "IsValid", returnType: typeof(bool), declaringType: typeof(ImageUploader), defaultValue: true, defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty ErrorMessageProperty = BindableProperty.Create(propertyName: "ErrorMessage", returnType: typeof(string), declaringType: typeof(ImageUploader), defaultValue: "", defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty ExternalErrorMessageProperty = BindableProperty.Create(propertyName: "ExternalErrorMessage", returnType: typeof(string), declaringType: typeof(ImageUploader), defaultValue: "", defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty AutomationIdentifierProperty = BindableProperty.Create(propertyName: "AutomationIdentifier", returnType: typeof(string), declaringType: typeof(ImageUploader), defaultValue: "", defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty EnabledProperty = BindableProperty.Create(propertyName: "Enabled", returnType: typeof(bool), declaringType: typeof(ImageUploader), defaultValue: true, defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// With the default of 2, a third upload attempt is refused by Button_Clicked.
        /// </summary>
        public static readonly BindableProperty ImagesLimitProperty = BindableProperty.Create(propertyName: "ImagesLimit", returnType: typeof(int), declaringType: typeof(int), defaultValue: 2, defaultBindingMode: BindingMode.TwoWay);

        public ImageUploader()
        {
            InitializeComponent();
        }

        public List<ImageDetails> Images
        {
            get { return (List<ImageDetails>)GetValue(ImagesProperty); }
            set { SetValue(ImagesProperty, value); }
        }

        public bool Enabled
        {
            get { return (bool)GetValue(EnabledProperty); }
            set { SetValue(EnabledProperty, value); }
        }

        public bool Required
        {
            get { return (bool)GetValue(RequiredProperty); }
            set { SetValue(RequiredProperty, value); }
        }

        public bool IsValid
        {
            get { return (bool)GetValue(IsValidProperty); }
            set { SetValue(IsValidProperty, value); }
        }

        public string ErrorMessage
        {
            get { return (string)GetValue(ErrorMessageProperty); }
            set { SetValue(ErrorMessageProperty, value); }
        }

        public string ExternalErrorMessage
        {
            get { return (string)GetValue(ExternalErrorMessageProperty); }
            set { SetValue(ExternalErrorMessageProperty, value); }
        }

        public string AutomationIdentifier
        {
            get { return (string)GetValue(AutomationIdentifierProperty); }
            set { SetValue(AutomationIdentifierProperty, value); }
        }

        public int ImagesLimit
        {
            get { return (int)GetValue(ImagesLimitProperty); }
            set { SetValue(ImagesLimitProperty, value); }
        }
        /// <summary>
        /// Bindable property setters raise this with the property name, and the code also raises
        /// "Images" itself after changing the list in place. Each case routes the change to the
        /// matching UI update.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            switch (propertyName)
            {
                case "Images":
                    Set();
                    break;
                case "AutomationIdentifier":
                    // For example, an AutomationIdentifier of "Photos" gives the button the id
                    // "ImageUploader_Photos".
                    btnUpload.AutomationId = typeof(ImageUploader).Name + "_" + AutomationIdentifier;
                    break;
                case "ExternalErrorMessage":
                    // Re-evaluates IsValid as soon as the external error text changes, without
                    // waiting for Validate.
                    ValidateExternalError();
                    break;
                case "Enabled":
                    btnUpload.IsEnabled = Enabled;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds all rows from the current list. Clearing first keeps rows from being duplicated
        /// on each change, and a null or empty list leaves the area empty.
        /// </summary>
        private void Set()
        {
            slImages.Children.Clear();
            if (Images != null && Images.Any())
            {
                foreach (var image in Images)
                {
                    // Column 0 sizes to its content and holds the file name. Column 1 takes the
                    // remaining width and holds the delete icon.
                    var grid = new Grid()
                    {
                        ColumnDefinitions = new ColumnDefinitionCollection()
                        {
                            new ColumnDefinition(){ Width = new GridLength(1,GridUnitType.Auto)},
                            new ColumnDefinition(){ Width = new GridLength(1,GridUnitType.Star)}
                        }
                    };
                    var lblFileName = new Label()
                    {
                        Style = (Style)Application.Current.Resources["ControlTitleStyle"],
                        Text = image.ImageName,
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                        VerticalOptions = LayoutOptions.Center
                    };
                    var imgDelete = new Xamarin.Forms.Image {
                        WidthRequest = 30,
                        HeightRequest = 30,
                        Source = Device.OnPlatform(ImageSource.FromFile("icn_remove"), ImageSource.FromFile("icn_remove"), ImageSource.FromFile("Assets/icn_remove.png") )
                    };

                        imgDelete.GestureRecognizers
                        .Add(new TapGestureRecognizer
                        {
                            CommandParameter = image,
                            Command = new Command((o) =>
                                {
                                    var selectedImage = (ImageDetails)o;
                                    Images.Remove(selectedImage);
                                    // List.Remove sends no notification, so this raise is what
                                    // makes Set redraw without the removed row.
                                    OnPropertyChanged("Images");
                                })
                        });

                    grid.Children.Add(lblFileName, 0, 0);
                    grid.Children.Add(imgDelete, 1, 0);

                    slImages.Children.Add(grid);
                }
            }
        }

        /// <summary>
        /// The external error is checked first, and if it is set Validate returns false without
        /// adding the required message. ErrorMessage is cleared and IsValid set to true only when
        /// both checks pass.
        /// </summary>
        public bool Validate()
        {
            if (!ValidateExternalError())
            {
                return false;
            }

            if (!ValidateRequired())
            {
                return false;
            }

            IsValid = true;
            ErrorMessage = "";

            return true;
        }

        /// <summary>
        /// When there is no external error, IsValid is restored only if ErrorMessage is empty. A
        /// pending "Required." message keeps the control invalid, yet the method still returns
        /// true.
        /// </summary>
        private bool ValidateExternalError()
        {
            if (!string.IsNullOrEmpty(ExternalErrorMessage))
            {
                IsValid = false;
                return false;
            }
            else if (string.IsNullOrEmpty(ErrorMessage))
            {
                IsValid = true;
            }

            return true;
        }

        private bool ValidateRequired()
        {
            if (Required && !Images.Any())
            {
                // Starting from an empty ErrorMessage this gives "Required.". If text is already
                // present, "Required." is appended on a new line.
                ErrorMessage = ErrorMessage + (string.IsNullOrEmpty(ErrorMessage) ? "Required." : Environment.NewLine + "Required.");
                IsValid = false;
                return false;
            }
            return true;
        }

        private async void Button_Clicked(object sender, EventArgs e)
        {
            // Counts the rendered rows, which Set keeps equal to the number of entries in Images,
            // against the limit.
            if (slImages.Children.Count >= ImagesLimit)
            {
                AlertConfig alert = new AlertConfig
                {
                    Title = "Alert",
                    Message = "You are only allowed to upload " + ImagesLimit + " images.",
                    OkText = "Ok"
                };

                await UserDialogs.Instance.AlertAsync(alert);
                return;
            }
            // Returns silently when the device cannot pick photos, so the user gets no feedback.
            if (!CrossMedia.Current.IsPickPhotoSupported)
            {
                return;
            }

            // Plugin.Media returns null when the user cancels the picker, and then nothing is
            // added.
            MediaFile file = await CrossMedia.Current.PickPhotoAsync();


            if (file != null)
            {
                // Compares the upper-cased full path, so the extension text may appear anywhere in
                // the path, not only at its end.
                if (!file.Path.ToUpper().Contains(".JPG") && !file.Path.ToUpper().Contains(".JPEG") && !file.Path.ToUpper().Contains(".PNG"))
                {
                    AlertConfig alert = new AlertConfig
                    {
                        Title = "Alert",
                        Message = "Please upload images with extension .jpg / .jpeg / .png only",
                        OkText = "OK"
                    };

                    await UserDialogs.Instance.AlertAsync(alert);
                    return;
                }

                // Keeps the text after the last separator, a backslash on UWP and a slash
                // elsewhere. For example, "/storage/DCIM/IMG_1.jpg" gives "IMG_1.jpg". A path with
                // no separator gives index -1 + 1 = 0, so the whole path is kept.
                var fileName = Device.RuntimePlatform == "UWP" ? file.Path.Substring(file.Path.LastIndexOf("\\", System.StringComparison.CurrentCultureIgnoreCase) + 1) : file.Path.Substring(file.Path.LastIndexOf("/", System.StringComparison.CurrentCultureIgnoreCase) + 1);

                var originalSize = await Utilities.GetImageDimensions(file.Path);

                var newSize = Utilities.ResizeImage(originalSize.Width, originalSize.Height, int.MaxValue, 270);

                // The picked file's bytes are read and resized here, before the file is deleted
                // below.
                var resizedImage = await Utilities.ResizeImage(Utilities.ConvertStreamToByteArray(file.GetStream()), newSize.Width, newSize.Height);

                // A fresh Guid gives each added image its own AttachmentId, even when the same
                // file is picked twice.
                var image = new ImageDetails {
                    ImageName = fileName,
                    AttachmentId = Guid.NewGuid(),
                    Image = resizedImage
                };

                Images.Add(image);

                // The resized bytes are already held in ImageDetails, so the picked file can be
                // deleted and its MediaFile disposed.
                Utilities.DeleteUploadImage(file.Path);

                file.Dispose();
                // List.Add sends no notification, so this raise triggers Set to draw the new row.
                OnPropertyChanged("Images");
            }
        }
    }
}
