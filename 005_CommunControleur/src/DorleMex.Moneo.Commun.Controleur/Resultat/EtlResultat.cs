/*
 * ETL result that adds a title and counts of extracted, added, modified and deleted items, all
 * starting at zero, to the command outcome.
 */
namespace DorleMex.Moneo.Commun.Controleur.Resultat
{
    public class EtlResultat : ResultatCommand
    {
        public EtlResultat()
        {
            Titre = string.Empty;
            NombreExtrait = 0;
            NombreAjout = 0;
            NombreModification = 0;
            NombreSuppression = 0;
        }

        public string Titre { get; set; }

        public int NombreExtrait { get; set; }
        public int NombreAjout { get; set; }
        public int NombreModification { get; set; }
        public int NombreSuppression { get; set; }

        /// <summary>
        /// Gives five newline-terminated lines; for example, title "Import" with 3 extracted gives
        /// "Import", then "Nombre extraits: 3", then the other three counts.
        /// </summary>
        public string ToString()
        {
            return string.Format("{0}\nNombre extraits: {1}\nNombre ajouts: {2}\nNombre modifications: {3}\nNombre suppressions: {4}\n",
                Titre,
                NombreExtrait,
                NombreAjout,
                NombreModification,
                NombreSuppression);
        }
    }
}
