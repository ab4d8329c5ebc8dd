using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Referring professional as exchanged in JSON. SpecialiteMedicale is not initialized here, so
    /// it stays null unless set or present in the payload. SecteurActivite and SecteurDispensation,
    /// by contrast, create an empty one. Licence and NumeroLicence are separate fields.
    /// </summary>
    public class ProfessionnelReferant
    {
        /// <summary>
        /// Obtient ou définit le numéro de licence.
        /// </summary>
        [JsonProperty(PropertyName = "numeroLicence")]
        public string NumeroLicence { get; set; }

        /// <summary>
        /// Obtient ou définit la licence. 
        /// </summary>
        [JsonProperty(PropertyName = "licence")]
        public string Licence { get; set; }

        /// <summary>
        /// Obtient ou définit le nom.
        /// </summary>
        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }

        /// <summary>
        /// Obtient ou définit le prenom du professionnel.
        /// </summary>
        [JsonProperty(PropertyName = "prenom")]
        public string Prenom { get; set; }

        /// <summary>
        /// Obtient ou définit le code de la spécialité médicale.
        /// </summary>
        [JsonProperty(PropertyName = "specialiteMedicale")]
        public SpecialiteMedicale SpecialiteMedicale { get; set; }

        /// <summary>
        /// Obtient ou définit la ville.
        /// </summary>
        [JsonProperty(PropertyName = "ville")]
        public string Ville { get; set; }
    }
}
