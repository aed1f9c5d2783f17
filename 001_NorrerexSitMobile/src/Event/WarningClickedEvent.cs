/*
 * Empty event arguments signalling that a warning was clicked; they carry no data.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Norrerex.Sit.Mobile.Event
{
    [ExcludeFromCodeCoverage]
    public class WarningClickedEvent : EventArgs
    {
        public WarningClickedEvent()
        {
        }
    }
}
