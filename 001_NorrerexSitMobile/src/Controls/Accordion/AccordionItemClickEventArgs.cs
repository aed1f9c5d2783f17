/*
 * Event data for an accordion item click, carrying the clicked item view to handlers.
 */
using System;
using Xamarin.Forms.Internals;

namespace Norrerex.Sit.Mobile.Controls.Accordion
{
    /// <summary>
    /// Keeps every member from being stripped by the Xamarin linker.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class AccordionItemClickEventArgs : EventArgs
    {
        public AccordionItemClickEventArgs(AccordionItemView item)
        {
            Item = item;
        }

        public AccordionItemView Item { get; private set; }
    }
}
