/*
 * Contract exposing only a settable integer Id for implementing types.
 */
namespace Norrerex.Sit.Mobile.Commun.Interfaces
{
    public interface IEvenement
    {
        int Id { get; set; }
    }
}
