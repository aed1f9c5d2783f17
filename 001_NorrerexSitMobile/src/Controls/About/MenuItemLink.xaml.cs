/*
 * A tappable Frame that shows a title and opens its Url with the system launcher. Binding a Url
 * colors the title with ActiveColor and reveals the link icon. Taps do nothing until a Url is set.
 */
using System;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Controls.About
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class MenuItemLink : Frame
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(
                propertyName: "Title",
                returnType: typeof(string),
                declaringType: typeof(MenuItemLink),
                defaultValue: string.Empty);

        /// <summary>
        /// propertyChanged runs only when the value actually changes from the previous one, which
        /// starts as null.
        /// </summary>
        public static readonly BindableProperty UrlProperty = BindableProperty.Create(
                    propertyName: "Url",
                    returnType: typeof(string),
                    declaringType: typeof(MenuItemLink),
                    defaultValue: default(string),
                    propertyChanged: UrlPropertyChanged);

        public MenuItemLink()
        {
            InitializeComponent();
            // The Uri is built at execution time, so an invalid or relative string throws then,
            // inside the async lambda.
            OpenUrlCommand = new Command(async () => await Launcher.OpenAsync(new System.Uri(Url)));
        }

        public System.Windows.Input.ICommand OpenUrlCommand { get; set; }

        public string Title
        {
            get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value);
        }

        public string Url
        {
            get => (string)GetValue(UrlProperty); set => SetValue(UrlProperty, value);
        }

        /// <summary>
        /// Nothing here resets the color or hides the icon if Url later returns to null.
        /// </summary>
        public static void UrlPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var menuItemLink = (MenuItemLink)bindable;
            menuItemLink.labelTitle.TextColor = Configs.Constantes.ActiveColor;
            menuItemLink.imageIcon.IsVisible = true;
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Without this check, a null Url would reach new Uri and throw ArgumentNullException.
            if (Url != null)
            {
                OpenUrlCommand.Execute(null);
            }
        }
    }
}
