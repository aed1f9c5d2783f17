#pragma warning disable 1591

namespace Norrerex.Sit.Mobile.Controls.FilterTheme {
    using Xamarin.Forms;
    
    
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class FilterMutableButton : Xamarin.Forms.Grid {
        
        public static readonly Xamarin.Forms.BindableProperty BoutonThemeProperty = Xamarin.Forms.BindableProperty.Create("BoutonTheme", typeof(Norrerex.Sit.Mobile.Commun.AppMobile.BoutonTheme), typeof(FilterMutableButton), null, Xamarin.Forms.BindingMode.OneWay, propertyChanged: BoutonThemePropertyChanged);
        
        public static readonly Xamarin.Forms.BindableProperty CommandProperty = Xamarin.Forms.BindableProperty.Create("Command", typeof(System.Windows.Input.ICommand), typeof(FilterButton), default(System.Windows.Input.ICommand), Xamarin.Forms.BindingMode.OneWay, null, null, null, null, null);
        
        public static readonly Xamarin.Forms.BindableProperty CurrentHexaColorProperty = Xamarin.Forms.BindableProperty.Create("CurrentHexaColor", typeof(Xamarin.Forms.Color), typeof(FilterButton), default(Xamarin.Forms.Color), Xamarin.Forms.BindingMode.OneWay, null, null, null, null, null);
        
        public static readonly Xamarin.Forms.BindableProperty ImageUrlProperty = Xamarin.Forms.BindableProperty.Create("ImageUrl", typeof(string), typeof(FilterButton), default(string), Xamarin.Forms.BindingMode.OneWay, null, null, null, null, null);
        
        public static readonly Xamarin.Forms.BindableProperty LibelleProperty = Xamarin.Forms.BindableProperty.Create("Libelle", typeof(string), typeof(FilterButton), default(string), Xamarin.Forms.BindingMode.OneWay, null, null, null, null, null);
        
        public FilterMutableButton() {
            this.InitializeComponent();
            this.Command = new Xamarin.Forms.Command(this.ImageClicked);
        }
        
        public Norrerex.Sit.Mobile.Commun.AppMobile.BoutonTheme BoutonTheme {
            get {
                return ((Norrerex.Sit.Mobile.Commun.AppMobile.BoutonTheme)(this.GetValue(BoutonThemeProperty)));
            }
            set {
                this.SetValue(BoutonThemeProperty, value);
            }
        }
        
        public System.Windows.Input.ICommand Command {
            get {
                return ((System.Windows.Input.ICommand)(this.GetValue(CommandProperty)));
            }
            set {
                this.SetValue(CommandProperty, value);
            }
        }
        
        public Xamarin.Forms.Color CurrentHexaColor {
            get {
                return ((Xamarin.Forms.Color)(this.GetValue(CurrentHexaColorProperty)));
            }
            set {
                this.SetValue(CurrentHexaColorProperty, value);
            }
        }
        
        public string ImageUrl {
            get {
                return ((string)(this.GetValue(ImageUrlProperty)));
            }
            set {
                this.SetValue(ImageUrlProperty, value);
            }
        }
        
        public string Libelle {
            get {
                return ((string)(this.GetValue(LibelleProperty)));
            }
            set {
                this.SetValue(LibelleProperty, value);
            }
        }
        
        public static void BoutonThemePropertyChanged(Xamarin.Forms.BindableObject bindable, object oldValue, object newValue) {
            FilterMutableButton e = ((FilterMutableButton)(bindable));
            if ((e.BoutonTheme != null)) {
                e.Init();
            }
        }
        
        void ImageClicked() {
            if ((CurrentHexaColor == Norrerex.Sit.Mobile.Configs.Constantes.ActiveColor)) {
                this.CurrentHexaColor = Norrerex.Sit.Mobile.Configs.Constantes.InactiveColor;
                this.BoutonTheme.Active = false;
                this.labelTheme.FontAttributes = Xamarin.Forms.FontAttributes.None;
                this.labelTheme.FontSize = 15;
                this.labelTheme.TextColor = Norrerex.Sit.Mobile.Configs.Constantes.TextColor;
                this.BoutonTheme.DesactiveCommand.Execute(null);
            }
            else {
                this.CurrentHexaColor = Norrerex.Sit.Mobile.Configs.Constantes.ActiveColor;
                this.BoutonTheme.Active = true;
                this.labelTheme.FontAttributes = Xamarin.Forms.FontAttributes.Bold;
                this.labelTheme.FontSize = 15;
                this.labelTheme.TextColor = CurrentHexaColor;
                this.BoutonTheme.ActiveCommand.Execute(null);
            }
        }
        
        void Init() {
            this.CurrentHexaColor = this.BoutonTheme.Active ? Norrerex.Sit.Mobile.Configs.Constantes.ActiveColor : Norrerex.Sit.Mobile.Configs.Constantes.InactiveColor;
            SetState();
            this.ImageUrl = this.BoutonTheme.ImageUrl;
            this.Libelle = this.BoutonTheme.Libelle;
        }
        
        void SetState() {
            if ((this.CurrentHexaColor == Norrerex.Sit.Mobile.Configs.Constantes.ActiveColor)) {
                this.labelTheme.TextColor = Norrerex.Sit.Mobile.Configs.Constantes.ActiveColor;
                this.BoutonTheme.Active = true;
                this.labelTheme.FontAttributes = Xamarin.Forms.FontAttributes.Bold;
            }
            else {
                this.labelTheme.TextColor = Norrerex.Sit.Mobile.Configs.Constantes.TextColor;
                this.BoutonTheme.Active = false;
                this.labelTheme.FontAttributes = Xamarin.Forms.FontAttributes.None;
            }
            this.labelTheme.FontSize = 15;
        }
    }
}
#pragma warning restore 1591
