namespace DorleMex.Moneo.Commun.Utils
{
    /// <summary>
    /// Regroupe les fonctionnalités associées à la gestion des journaux.
    /// </summary>
    public class JournalUtils
    {

        /// <summary>
        /// volatile makes each read see the latest write from any thread; it does not make
        /// read-then-write sequences atomic.
        /// </summary>
        volatile string _statut;

        // cette propriété externe sert de wrapper à la variable volatile
        public string Statut
        {
            get { return _statut; }
            set { _statut = value; }
        }
    }
}
