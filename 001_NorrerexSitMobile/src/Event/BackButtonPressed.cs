/*
 * Empty message signalling a back-button press; it carries no data.
 */
using System.Diagnostics.CodeAnalysis;

namespace Norrerex.Sit.Mobile.Event
{
    [ExcludeFromCodeCoverage]
    public class BackButtonPressed
    {
        public BackButtonPressed()
        {
        }
    }
}
