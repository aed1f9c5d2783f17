/*
 * Single-letter notification theme codes are case-sensitive: one is uppercase and two are
 * lowercase.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public static class NotificationConstantes
    {
        public const string ThemeAvertissements = "A";
        public const string ThemeMessageGeneral = "m";
        public const string ThemeTravaux = "t";
    }
}
