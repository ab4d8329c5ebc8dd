/*
 * Timer contract: start with a delay and an interval flag, or stop.
 */
namespace DorleMex.Moneo.Commun.Controleur.Interface
{
    public interface ITimer
    {
        void Start(double delai, bool isIntervalle);
        void Stop();
    }
}
