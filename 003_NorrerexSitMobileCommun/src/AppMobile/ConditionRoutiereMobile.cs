/*
 * Pairs a visibility point string with the color used to show a road condition.
 */
using Norrerex.Sit.Mobile.Commun.Carte;

namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    public class ConditionRoutiereMobile
    {
        private static readonly char _separator = '|';

        public ConditionRoutiereMobile()
        {
        }

        /// <summary>
        /// Splits only at the first '|' and keeps everything after it, so "a|b|c" gives "b|c"; a
        /// string with no '|' throws IndexOutOfRangeException at split[1].
        /// </summary>
        public ConditionRoutiereMobile(string pointVisibilite, CouleurMobile couleur)
        {
            var split = pointVisibilite.Split(new[] { _separator }, 2);
            PointVisibilite = split[1];
            VisibilityColor = couleur;
        }

        public string PointVisibilite { get; set; } = string.Empty;

        public CouleurMobile VisibilityColor { get; set; }
    }
}
