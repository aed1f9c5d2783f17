/*
 * Event arguments for a slide-up panel height change, carrying the new height plus the menu height
 * state before and after; all three stay settable after construction.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Norrerex.Sit.Mobile.Event
{
    [ExcludeFromCodeCoverage]
    public class SlideUpHeightChangedArg : EventArgs
    {
        public SlideUpHeightChangedArg(double height, MenuHeight beforeHeight, MenuHeight afterHeight)
        {
            Height = height;
            BeforeHeight = beforeHeight;
            AfterHeight = afterHeight;
        }

        public MenuHeight AfterHeight { get; set; }

        public MenuHeight BeforeHeight { get; set; }

        public double Height { get; set; }
    }
}
