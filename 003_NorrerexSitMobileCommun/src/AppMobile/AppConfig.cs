namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    /// <summary>
    /// Class utilisée pour communiquer les informations sur s'il faut mettre l'application à jour.
    /// </summary>
    public class AppConfig
    {
        /// <summary>
        /// Numéro de la version présentement déployée.
        /// </summary>
        public string CurrentVersion { get; set; }

        /// <summary>
        /// Indique s'il est obligatoire de mettre à jour.
        /// </summary>
        public bool Mandatory { get; set; }

        /// <summary>
        /// Indique s'il faut vider les préférences de l'usager et le remettre à zéro.
        /// </summary>
        public string EmptyCache { get; set; }

        /// <summary>
        /// Indique s'il faut afficher la dialogue à l'usager lui indiquant de mettre à jour.
        /// </summary>
        public bool UpdateAvailable { get; set; }
    }
}
