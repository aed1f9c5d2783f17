using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Controls.Accordion
{
    /// <summary>
    /// One accordion entry: a header with a text and an optional right image, and a content shown
    /// only while the item is open. A tap on the header toggles IsOpen, then raises OnClick.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccordionItemView : StackLayout
    {
        public static readonly BindableProperty ActiveRightImageProperty =
            BindableProperty.Create(nameof(ActiveRightImage), typeof(ImageSource), typeof(AccordionItemView), null,
                BindingMode.OneWay, propertyChanged: RightImagePropertyChanged);

        /// <summary>
        /// Two-way, so a tap on the header reaches the bound item.
        /// </summary>
        public static readonly BindableProperty IsOpenProperty =
            BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(AccordionItemView), false,
                BindingMode.TwoWay, propertyChanged: IsOpenPropertyChanged);

        public static readonly BindableProperty ItemContentProperty =
            BindableProperty.Create(nameof(ItemContent), typeof(View), typeof(AccordionItemView), null,
                BindingMode.OneWay, propertyChanged: ItemContentPropertyChanged);

        public static readonly BindableProperty RightImageProperty =
            BindableProperty.Create(nameof(RightImage), typeof(ImageSource), typeof(AccordionItemView), null,
                BindingMode.OneWay, propertyChanged: RightImagePropertyChanged);

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(AccordionItemView), string.Empty,
                BindingMode.OneWay);

        /// <summary>
        /// Defaults to Center, which is how the label is laid out in XAML.
        /// </summary>
        public static readonly BindableProperty TextPositionProperty =
            BindableProperty.Create(nameof(TextPosition), typeof(TextPosition), typeof(AccordionItemView),
                TextPosition.Center, BindingMode.OneWay, propertyChanged: TextPositionPropertyChanged);

        /// <summary>
        /// Kept private so only this view sets the command; the header's tap binds to it by name.
        /// </summary>
        private static readonly BindableProperty _tappedCommandProperty =
            BindableProperty.Create(nameof(TappedCommand), typeof(ICommand), typeof(AccordionItemView), null,
                BindingMode.OneWay);

        public AccordionItemView()
        {
            InitializeComponent();

            TappedCommand = new Command(() =>
            {
                IsOpen = !IsOpen;
                OnClick?.Invoke(this, new AccordionItemClickEventArgs(this));
            });
        }

        /// <summary>
        /// Raised after a tap has toggled IsOpen, and by ForceTrigger without toggling.
        /// </summary>
        public event ClickEventHandler OnClick;

        /// <summary>
        /// Right image shown while open; RightImage is shown when this is not set.
        /// </summary>
        public ImageSource ActiveRightImage
        {
            get => (ImageSource)GetValue(ActiveRightImageProperty);
            set => SetValue(ActiveRightImageProperty, value);
        }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        /// <summary>
        /// Shown under the header while open; it takes this item's binding context.
        /// </summary>
        public View ItemContent
        {
            get => (View)GetValue(ItemContentProperty);
            set => SetValue(ItemContentProperty, value);
        }

        public ImageSource RightImage
        {
            get => (ImageSource)GetValue(RightImageProperty);
            set => SetValue(RightImageProperty, value);
        }

        public ICommand TappedCommand
        {
            get => (ICommand)GetValue(_tappedCommandProperty);
            private set => SetValue(_tappedCommandProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public TextPosition TextPosition
        {
            get => (TextPosition)GetValue(TextPositionProperty);
            set => SetValue(TextPositionProperty, value);
        }

        /// <summary>
        /// Raises OnClick again with the current IsOpen, so a page can rebuild the item's content.
        /// </summary>
        public void ForceTrigger()
        {
            OnClick?.Invoke(this, new AccordionItemClickEventArgs(this));
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // The image sources are not children of this view, so bindings inside them (such as a
            // glyph) get the item's context from here.
            SetImagesBindingContext();
        }

        private static void IsOpenPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((AccordionItemView)bindable).UpdateRightImage();
        }

        private static void ItemContentPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((AccordionItemView)bindable).contentContainer.Content = (View)newValue;
        }

        private static void RightImagePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (AccordionItemView)bindable;

            control.SetImagesBindingContext();
            control.UpdateRightImage();
        }

        private static void TextPositionPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (AccordionItemView)bindable;

            switch ((TextPosition)newValue)
            {
                case TextPosition.Left:
                    control.textLabel.HorizontalTextAlignment = TextAlignment.Start;
                    break;
                case TextPosition.Right:
                    control.textLabel.HorizontalTextAlignment = TextAlignment.End;
                    break;
                default:
                    control.textLabel.HorizontalTextAlignment = TextAlignment.Center;
                    break;
            }
        }

        private void SetImagesBindingContext()
        {
            if (RightImage != null)
            {
                SetInheritedBindingContext(RightImage, BindingContext);
            }

            if (ActiveRightImage != null)
            {
                SetInheritedBindingContext(ActiveRightImage, BindingContext);
            }
        }

        private void UpdateRightImage()
        {
            rightImage.Source = IsOpen && ActiveRightImage != null ? ActiveRightImage : RightImage;
            rightImage.IsVisible = rightImage.Source != null;
        }
    }
}
