// Stand-in for the Xamarin.FFImageLoading.Forms package (not served by NuGet here): CachedImage is
// an Image (source, aspect and the rest come from it); the decoding options it adds are kept,
// as there is no bitmap to decode.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public static readonly BindableProperty DownsampleToViewSizeProperty =
            BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);

        public static readonly BindableProperty BitmapOptimizationsProperty =
            BindableProperty.Create(nameof(BitmapOptimizations), typeof(bool), typeof(CachedImage), true);

        /// <summary>Whether the bitmap is decoded at the size the view is drawn, rather than at full size.</summary>
        public bool DownsampleToViewSize
        {
            get => (bool)GetValue(DownsampleToViewSizeProperty);
            set => SetValue(DownsampleToViewSizeProperty, value);
        }

        /// <summary>Whether bitmaps are decoded in a cheaper pixel format.</summary>
        public bool BitmapOptimizations
        {
            get => (bool)GetValue(BitmapOptimizationsProperty);
            set => SetValue(BitmapOptimizationsProperty, value);
        }
    }
}
