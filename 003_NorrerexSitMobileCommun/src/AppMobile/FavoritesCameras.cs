/*
 * Plain data for a favorite camera: its image, stream and detail URLs, id and location, and flags
 * for video and loaded state.
 */
namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    public class FavoritesCameras
    {
        public string CameraImageUrl { get; set; }

        public string CameraUrl { get; set; }

        public string DetailUrl { get; set; }

        public string Id { get; set; }

        public bool IsLoaded { get; set; }

        public bool IsVideo { get; set; }

        public string Location { get; set; }
    }
}
