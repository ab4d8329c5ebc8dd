using DorleMex.Moneo.Commun.Controleur.Resultat;

namespace DorleMex.Moneo.Commun.Controleur.Interface
{
    /// <summary>
    /// An ETL is also a command, so it can be run through Executer. The three steps share one
    /// result passed by ref, and Envoyer pushes data out in batches.
    /// </summary>
    public interface IEtl : ICommand
    {
        /// <summary>
        /// Initialisation des parametres de l'Etl
        /// </summary>
        void Initialiser(params object[] parametres);

        /// <summary>
        /// Extraction des donnees de la source
        /// </summary>
        object Extraire(IStatut statut, ref EtlResultat resultat);

        /// <summary>
        /// Transformation des donnees
        /// </summary>
        object Transformer(object data, IStatut statut, ref EtlResultat resultat);

        /// <summary>
        /// Chargement des donnees en base de donnees
        /// </summary>
        void Charger(object data, IStatut statut, ref EtlResultat resultat);

        /// <summary>
        /// Methode permettant d'envoyer un element sur le reseau au serveur
        /// </summary>
        void Envoyer(object data, IStatut statut);
    }
}
