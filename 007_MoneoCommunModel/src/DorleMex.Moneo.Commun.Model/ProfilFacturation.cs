using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Billing profile of a professional. Every field is nullable, so a missing JSON value stays
    /// null and can be told apart from false or zero. IsPrincipal marks the default profile, but
    /// nothing here keeps it unique. TypeCompteProfessionnel is a plain string and its documented
    /// values are not checked here.
    /// </summary>
    public class ProfilFacturation
    {
        /// <summary>
        /// Obtient ou définit l'identifiant.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public int? Id { get; set; }

        /// <summary>
        /// Obtient ou définit le type de compte du professionnel ("ADM" ou "NV").
        /// </summary>
        [JsonProperty(PropertyName = "typeCompteProfessionnel")]
        public string TypeCompteProfessionnel { get; set; }

        /// <summary>
        /// Obtient ou définit le numéro du compte administratif.
        /// </summary>
        [JsonProperty(PropertyName = "numeroCompteAdministratif")]
        public int? NumeroCompteAdministratif { get; set; }

        /// <summary>
        /// Obtient ou définit le nom du compte.
        /// </summary>
        [JsonProperty(PropertyName = "nomCompte")]
        public string NomCompte { get; set; }

        /// <summary>
        /// Obtient ou définit true si le profil est celui qui est sélectionné par défaut pour la création des factures.
        /// </summary>
        [JsonProperty(PropertyName = "isPrincipal")]
        public bool? IsPrincipal { get; set; }

        /// <summary>
        /// Obtient ou définit le type d'inscription de la prise en charge du profil (RQUAP, RAMQ).
        /// </summary>
        [JsonProperty(PropertyName = "typeInscriptionPriseCharge")]
        public string TypeInscriptionPriseCharge { get; set; }

        /// <summary>
        /// Obtient ou définit le numéro GMF du compte.
        /// </summary>
        [JsonProperty(PropertyName = "numeroGmf")]
        public string NumeroGmf { get; set; }

        /// <summary>
        /// Obtient ou définit le lieu de dispensation du profil de facturation.
        /// </summary>
        [JsonProperty(PropertyName = "lieuDispensation")]
        public LieuDispensation LieuDispensation { get; set; }
    }
}
