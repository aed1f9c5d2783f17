/*
 * An AbsoluteLayout subclass with no added members or behavior.
 */
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Controls.Maps
{
    public class DetailPageContainer : AbsoluteLayout
    {
        /// <summary>
        /// Runs only the base AbsoluteLayout initialization.
        /// </summary>
        public DetailPageContainer()
        {
        }
    }
}
