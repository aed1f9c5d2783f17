/*
 * A region identified by an int id, with a name.
 */
namespace Norrerex.Sit.Mobile.Commun.Carte
{
    public class Region
    {
        public int Id { get; set; }
        public string Nom { get; set; }
    }
}
