/*
 * Notification settings for one mobile device: the app and device ids, language, OS and version,
 * push token, a start and end TimeSpan, an active flag, themes, and an int-keyed map of int lists.
 */
using System;
using System.Collections.Generic;

namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    public class NotificationProfile
    {
        public string AppId { get; set; }

        public TimeSpan HeureDebut { get; set; }

        public TimeSpan HeureFin { get; set; }

        public string IdAppareilMobile { get; set; }

        public string Langue { get; set; }

        public string OS { get; set; }

        public string OSVersion { get; set; }

        public bool ProfilActif { get; set; }

        public IDictionary<int, List<int>> RegionEtRoutes { get; set; }

        public IEnumerable<string> Themes { get; set; }

        public string Token { get; set; }
    }
}
