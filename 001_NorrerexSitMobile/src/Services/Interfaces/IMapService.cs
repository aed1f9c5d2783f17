/*
 * Map state contract built on Rx subjects. Plain Subjects carry one-off events such as clicks and
 * destinations. BehaviorSubjects hold the current layers, map type and traffic flag, so a new
 * subscriber gets the latest value. Methods add and remove named conditions or network filters,
 * move to a destination, switch the map type, or build a polyline for a tag.
 */
using System.Collections.Generic;
using System.Reactive.Subjects;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Entities.Tag;
using Norrerex.Sit.Mobile.ViewModels.FilterTheme.Model;
using Xamarin.Forms.GoogleMaps;
using Map = Xamarin.Forms.GoogleMaps.Map;
namespace Norrerex.Sit.Mobile.Services.Interfaces
{
    public interface IMapService
    {
        #region Properties

        Subject<Destination> Destination { get; }
        Subject<Pin> MapClicked { get; }
        BehaviorSubject<MapType> MapType { get; }
        /// <summary>
        /// Emits a collection, so one click can report several pins.
        /// </summary>
        Subject<IEnumerable<Pin>> PinClicked { get; }
        Subject<Polyline> PolylineClicked { get; }
        BehaviorSubject<List<Polyline>> RoadCondition { get; }
        BehaviorSubject<List<Pin>> RoadNetwork { get; }
        BehaviorSubject<List<Circle>> RoadVisibility { get; }
        BehaviorSubject<bool> ShowTraffic { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Takes the items to add and the items to remove in one call.
        /// </summary>
        void AddAndRemoveConditions(IEnumerable<string> conditionToAdd, IEnumerable<string> conditionToRemove);
        void AddAndRemoveRoadNetwork(IEnumerable<string> filterToAdd, IEnumerable<string> filterToRemove);
        void MoveToDestination(Destination destination);
        void ChangeMapType(MapType mapType);
        Polyline ShowWarningCondition(PinTag pinTag);
        #endregion
    }
}
