using DorleMex.Moneo.Commun.Model.Enumeration;

namespace DorleMex.Moneo.Commun.Model.OptionRecherche
{
    /// <summary>
    /// Options de lecture et de recherche des types de validation (ContexteLire.Options).
    /// </summary>
    public class OptionsRechercheTypeValidation
    {
        #region Properties

        /// <summary>Version désirée</summary>
        public VersionEnumeration Version { get; set; }

        /// <summary>Charger la version complète (avec les règles et les validations)</summary>
        public bool Complet { get; set; }

        /// <summary>Passer la version simplifiée du type de validation en version détaillée</summary>
        public bool ExpandExclusions { get; set; }

        #endregion
    }
}
