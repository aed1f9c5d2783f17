/*
 * A view for the loading state, built in code: a centred caption above a spinning activity
 * indicator, both in the shared text colour.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Norrerex.Sit.Mobile.Configs;

namespace Norrerex.Sit.Mobile.Controls.ApiState
{
    [ExcludeFromCodeCoverage]
    public class Loading : StackLayout
    {
        public Loading(string loading)
        {
            // Added first, so the caption sits above the indicator in the vertical stack.
            Children.Add(new Label
            {
                Text = loading,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Constantes.TextColor
            });
            // IsRunning is set here, so the indicator animates as soon as the view is shown.
            Children.Add(new ActivityIndicator
            {
                IsRunning = true,
                Color = Constantes.TextColor
            });
        }
    }
}
