/*
 * Describes a theme toggle button with a label, an image, a theme and an active flag;
 * Newtonsoft.Json skips its two commands.
 */
using System.Windows.Input;
using Newtonsoft.Json;

namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    public class BoutonTheme
    {
        /// <summary>
        /// The key argument becomes Libelle and categorie becomes Theme.
        /// </summary>
        public BoutonTheme(string key, string imageUrl, string categorie)
        {
            Libelle = key;
            ImageUrl = imageUrl;
            Theme = categorie;
        }

        public bool Active { get; set; }

        [JsonIgnore]
        public ICommand ActiveCommand { get; set; }

        [JsonIgnore]
        public ICommand DesactiveCommand { get; set; }

        public string ImageUrl { get; set; }

        public string Libelle { get; set; }

        public string Theme { get; set; }
    }
}
