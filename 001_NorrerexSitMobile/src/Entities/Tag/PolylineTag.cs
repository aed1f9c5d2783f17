/*
 * Tag stored on a map polyline, carrying its id, route type and a visibility flag that stays
 * settable; Route builds a detail path from type/id.
 */
using Norrerex.Sit.Mobile.Commun.Constantes;
using Norrerex.Sit.Mobile.Configs;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Entities.Tag
{
    public class PolylineTag
    {
        /// <summary>
        /// Event polylines take the event picto type as their route type and are given their
        /// visibility explicitly.
        /// </summary>
        public PolylineTag(string id, bool isVisible)
        {
            Id = id;
            IsVisible = isVisible;
            TypeRoute = EvenementConstantes.TypePicto;
        }

        /// <summary>
        /// Route polylines always start visible.
        /// </summary>
        public PolylineTag(string id, string typeRoute)
        {
            Id = id;
            IsVisible = true;
            TypeRoute = typeRoute;
        }

        public string Id { get; private set; }

        public bool IsVisible { get; set; }

        public string Route { get => Constantes.DetailUrlStructurator($"{TypeRoute}/{Id}"); }

        public string TypeRoute { get; private set; }

        public static PolylineTag Cast(object tag)
        {
            return tag as PolylineTag;
        }

        /// <summary>
        /// Folds all four values in with a multiply-by-7 step between terms, so visibility changes
        /// the hash. Equals is not overridden, and ListExtension sums this hash into its dictionary
        /// keys.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 13 * 7;
            hashCode += Id.GetHashCode();
            hashCode *= 7;
            hashCode += IsVisible.GetHashCode();
            hashCode *= 7;
            hashCode += TypeRoute.GetHashCode();
            hashCode *= 7;
            hashCode += Route.GetHashCode();
            return hashCode;
        }
    }
}
