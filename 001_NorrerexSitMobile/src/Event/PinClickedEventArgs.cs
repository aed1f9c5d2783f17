/*
 * Event arguments carrying the clicked pin, stored exactly as passed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Event
{
    [ExcludeFromCodeCoverage]
    public class PinClickedEventArgs : EventArgs
    {
        public PinClickedEventArgs(Pin pin)
        {
            Pin = pin;
        }

        public Pin Pin { get; }
    }
}
