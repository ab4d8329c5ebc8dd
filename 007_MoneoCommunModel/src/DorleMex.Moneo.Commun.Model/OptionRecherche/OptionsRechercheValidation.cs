using DorleMex.Moneo.Commun.Model.Enumeration;

namespace DorleMex.Moneo.Commun.Model.OptionRecherche
{
    /// <summary>
    /// Options de recherche des validations.
    /// </summary>
    public class OptionsRechercheValidation
    {
        #region Properties

        /// <summary>Type de validation</summary>
        public string Type { get; set; }

        /// <summary>Numéro de la validation</summary>
        public string Numero { get; set; }

        /// <summary>Texte recherché</summary>
        public string TexteRecherche { get; set; }

        /// <summary>Code de facturation visé</summary>
        public int? CodeFacturation { get; set; }

        /// <summary>Code d'élément de contexte visé</summary>
        public int? CodeElementContexte { get; set; }

        /// <summary>Numéro de l'entente</summary>
        public int? NumeroEntente { get; set; }

        /// <summary>Version désirée</summary>
        public VersionEnumeration Version { get; set; }

        /// <summary>Charger la version complète</summary>
        public bool Complet { get; set; }

        /// <summary>Développer les codes abrégés</summary>
        public bool ExpandCodesAbreges { get; set; }

        #endregion
    }
}
