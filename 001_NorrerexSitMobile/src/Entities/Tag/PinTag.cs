/*
 * Attaches an identity to a map pin: its picto type and id. Route builds a detail path from
 * type/id, and Cast recovers the tag from a pin's untyped Tag, giving null for any other object.
 */
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Helpers;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Entities.Tag
{
    public class PinTag
    {
        public PinTag(string typePicto, string id)
        {
            TypePicto = typePicto;
            Id = id;
        }

        public string Id { get; private set; }

        public string Route { get => Constantes.DetailUrlStructurator($"{TypePicto}/{Id}"); }

        public string TypePicto { get; private set; }

        public static PinTag Cast(object tag)
        {
            return tag as PinTag;
        }
    }
}
