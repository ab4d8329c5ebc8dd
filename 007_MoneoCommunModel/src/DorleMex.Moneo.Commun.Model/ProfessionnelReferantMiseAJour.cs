using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Replaces the inherited speciality object with its code string. Through a
    /// ProfessionnelReferant reference, the base property is seen instead, and it is a separate
    /// value.
    /// </summary>
    public class ProfessionnelReferantMiseAJour : ProfessionnelReferant
    {
        /// <summary>
        /// Obtient ou définit le code de la spécialité médicale.
        /// </summary>
        [JsonProperty(PropertyName = "codeSpecialiteMedicale")]
        public new string SpecialiteMedicale { get; set; }
    }
}
