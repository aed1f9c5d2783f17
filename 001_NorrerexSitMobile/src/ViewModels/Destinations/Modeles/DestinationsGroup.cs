/*
 * A list of destinations that also carries a section title, so a grouped list can show a header
 * over each group.
 */
using System.Collections.Generic;
using Norrerex.Sit.Mobile.Commun.AppMobile;

namespace Norrerex.Sit.Mobile.ViewModels.Destinations.Modeles
{
    public class DestinationsGroup : List<Destination>
    {
        public DestinationsGroup(string group, List<Destination> destination) : base(destination)
        { 
            Group = group;
        }
        
        public string Group { get; private set; }
    }
}
