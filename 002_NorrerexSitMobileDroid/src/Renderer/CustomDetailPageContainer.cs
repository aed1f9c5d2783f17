/*
 * Runs the container's own touch handling on every intercepted event, then keeps the base decision
 * on taking the event from child views.
 */
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Norrerex.Sit.Mobile.Droid.Renderer
{
    public class CustomDetailPageContainer : ViewRenderer
    {
        public override bool OnInterceptTouchEvent(MotionEvent e)
        {
            OnTouchEvent(e);

            return base.OnInterceptTouchEvent(e);
        }
    }
}
