/*
 * Plays the VideoPlayer element's Source URI in a loop on a TextureView centered inside a
 * RelativeLayout. The native view is built in OnElementChanged, or on the first Source change if
 * no source was set yet, with this renderer as the TextureView's surface listener. Once the
 * surface exists, the renderer creates a MediaPlayer, binds it to the surface, prepares it and
 * starts playback. OnPrepared and orientation changes size the view to fit the screen at the
 * video's aspect ratio, and OnCompletion rewinds and restarts. When the surface is destroyed, the
 * player and the surface are stopped and released.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Media;
using Android.Views;
using Norrerex.Sit.Mobile.Controls.Video;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using NativeView = Android.Widget.RelativeLayout;

namespace Norrerex.Sit.Mobile.Droid.Renderer
{
    public class VideoPlayerRenderer : ViewRenderer<VideoPlayer, NativeView>, MediaPlayer.IOnPreparedListener, TextureView.ISurfaceTextureListener, MediaPlayer.IOnCompletionListener
    {
        private MediaPlayer _mediaPlayer;
        private Surface _surface;
        /// <summary>
        /// Display size in pixels, captured when the surface becomes available.
        /// </summary>
        private int _screenHight, _screenWidth;
        /// <summary>
        /// Set only once; after it holds a path, later Source changes build no new view.
        /// </summary>
        private string _videoPath;
        private TextureView _videoview;
        private VideoPlayer _videoPlayer;

        public VideoPlayerRenderer(Context context) : base(context)
        {
        }

        public void OnCompletion(MediaPlayer mediaPlayer)
        {
            // Rewinding to 0 and starting again makes playback loop.
            mediaPlayer.SeekTo(0);
            _mediaPlayer.Start();
        }

        public void OnPrepared(MediaPlayer mediaPlayer)
        {
            // Sizing changes view layout, so it is posted to the main thread.
            Device.BeginInvokeOnMainThread(() => { SetVideoSize(_screenWidth, _screenHight); });
        }

        public void OnSurfaceTextureAvailable(SurfaceTexture surfaceTexture, int width, int height)
        {
            _screenHight = Resources.DisplayMetrics.HeightPixels;
            _screenWidth = Resources.DisplayMetrics.WidthPixels;
            _mediaPlayer = new MediaPlayer();
            _mediaPlayer.SetOnPreparedListener(this);
            _mediaPlayer.SetOnCompletionListener(this);
            _surface = new Surface(surfaceTexture);
            _mediaPlayer.SetSurface(_surface);
            _mediaPlayer.SetDataSource(Context, Android.Net.Uri.Parse(_videoPath));
            // Prepare runs synchronously, so the data source is loaded before Start is called.
            _mediaPlayer.Prepare();
            _mediaPlayer.Start();
        }

        public bool OnSurfaceTextureDestroyed(SurfaceTexture surface)
        {
            // The player exists only if the surface became available.
            if (_mediaPlayer != null)
            {
                _mediaPlayer.Stop();
                _mediaPlayer.Release();
            }
            _surface?.Release();

            // True: the TextureView releases the SurfaceTexture.
            return true;
        }

        public void OnSurfaceTextureSizeChanged(SurfaceTexture surface, int width, int height)
        {
        }

        public void OnSurfaceTextureUpdated(SurfaceTexture surface)
        {
        }

        protected override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            // Max and Min make the longer side the width in landscape and the height in portrait,
            // however the captured size was oriented.
            if (newConfig.Orientation == Orientation.Landscape)
                Device.BeginInvokeOnMainThread(() => { SetVideoSize(Math.Max(_screenWidth, _screenHight), Math.Min(_screenWidth, _screenHight)); });
            else
                Device.BeginInvokeOnMainThread(() => { SetVideoSize(Math.Min(_screenWidth, _screenHight), Math.Max(_screenWidth, _screenHight)); });
        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<VideoPlayer> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement == null) return;
            _videoPlayer = e.NewElement;
            // With no source yet, OnElementPropertyChanged builds the view once Source is set.
            if (Element.Source == null) return;
            _videoPath = Element.Source.Uri;
            _videoview = new TextureView(Context);
            _videoview.SurfaceTextureListener = this;
            var relativeLayout = new NativeView(Context);
            relativeLayout.SetHorizontalGravity(GravityFlags.CenterHorizontal);
            relativeLayout.SetVerticalGravity(GravityFlags.CenterVertical);
            relativeLayout.AddView(_videoview);
            SetNativeControl(relativeLayout);
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Only the first non-empty Source builds the view, using the same steps as
            // OnElementChanged.
            if (e.PropertyName == "Source" && _videoPath == null)
            {
                if (!string.IsNullOrEmpty(Element.Source?.Uri))
                {
                    _videoPath = Element.Source.Uri;
                    _videoview = new TextureView(Context);
                    _videoview.SurfaceTextureListener = this;
                    var relativeLayout = new NativeView(Context);
                    relativeLayout.SetHorizontalGravity(GravityFlags.CenterHorizontal);
                    relativeLayout.SetVerticalGravity(GravityFlags.CenterVertical);
                    relativeLayout.AddView(_videoview);
                    SetNativeControl(relativeLayout);
                }
            }
        }

        private void SetVideoSize(int currentViewWidth, int currentViewHeight)
        {
            // Nothing is sized until the TextureView exists and its surface is available.
            if (_videoview == null || !_videoview.IsAvailable) return;
            var videoRatio = (float)_mediaPlayer.VideoWidth / _mediaPlayer.VideoHeight;
            var screenRatio = (float)currentViewWidth / currentViewHeight;
            var lp = _videoview.LayoutParameters;
            // Fits the video inside the area at its own aspect ratio: a wider video fills the
            // width, otherwise it fills the height. For a 1920x1080 video (ratio 1.78) in a
            // 1080x2280 portrait area (0.47), the width is 1080 and the height 1080 / 1.78 = 607.
            // In a 2280x1080 landscape area (2.11), the height is 1080 and the width 1.78 * 1080 =
            // 1920.
            if (videoRatio > screenRatio)
            {
                lp.Width = currentViewWidth;
                lp.Height = (int)(currentViewWidth / videoRatio);
            }
            else
            {
                lp.Height = currentViewHeight;
                lp.Width = (int)(videoRatio * currentViewHeight);
            }

            _videoview.LayoutParameters = lp;
        }
    }
}
