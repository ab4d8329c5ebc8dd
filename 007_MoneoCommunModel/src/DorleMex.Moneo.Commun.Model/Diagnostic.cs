/*
 * Defines the diagnostic record attached to invoices and a preferred diagnostic that wraps one.
 * Diagnostic is a data contract, but only Code and Description carry DataMember, so a
 * data-contract serializer writes just those two. Newtonsoft.Json also includes members marked
 * with JsonProperty, so it handles all five.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Informations diagnostic une facture
    /// </summary>
    [DataContract(Name = "Diagnostic")]
    public class Diagnostic
    {
        #region Properties

        [DataMember(Name = "code", IsRequired = true)]
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [DataMember(Name = "description", IsRequired = false)]
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "descriptionAbrege")]
        public string DescriptionAbrege { get; set; }

        /// <summary>
        /// Both effectivity dates are plain strings here, unlike the DateTime values used in
        /// ElementContexte and ElementMesurable, so no date format is applied to them.
        /// </summary>
        [JsonProperty(PropertyName = "dateDebutEffectivite")]
        public string DateDebutEffectivite { get; set; }

        [JsonProperty(PropertyName = "dateFinEffectivite")]
        public string DateFinEffectivite { get; set; }

        #endregion
    }

    /// <summary>
    /// Links a Diagnostic to a house description, optionally tied to a professional and a medical
    /// specialty. Id is nullable and stays null when the JSON omits it.
    /// </summary>
    public class DiagnosticPrefere
    {
        #region Properties

        [JsonProperty(PropertyName = "id")]
        public int? Id { get; set; }

        [JsonProperty(PropertyName = "diagnostic")]
        public Diagnostic Diagnostic { get; set; }

        [DataMember(Name = "descriptionMaison", IsRequired = true)]
        [JsonProperty(PropertyName = "descriptionMaison")]
        public string DescriptionMaison { get; set; }

        [JsonProperty(PropertyName = "descriptionMaisonFullTextIndex")]
        public string DescriptionMaisonFullTextIndex { get; set; }

        [JsonProperty(PropertyName = "professionnel")]
        public Professionnel Professionnel { get; set; }

        [JsonProperty(PropertyName = "specialiteMedicale")]
        public SpecialiteMedicale SpecialiteMedicale { get; set; }

        #endregion
    }
}
