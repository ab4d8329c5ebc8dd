/*
 * Carries the admissibility result for one invoice line. It is set up for both Newtonsoft.Json and
 * data-contract serialization, with the same wire name for each of its five properties.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Classe contenant le détail de la recevabilité d'une ligne
    /// </summary>
    [DataContract(Name = "DetailRecevabiliteLigne")]
    public class DetailRecevabiliteLigne
    {
        #region Properties

        /// <summary>
        /// The C# name Numero maps to numeroLigne on the wire. As a non-nullable int it holds 0
        /// when the value is absent from the JSON.
        /// </summary>
        [DataMember(Name = "numeroLigne", IsRequired = true)]
        [JsonProperty(PropertyName = "numeroLigne")]
        public int Numero { get; set; }

        [DataMember(Name = "formuleCalcul", IsRequired = false)]
        [JsonProperty(PropertyName = "formuleCalcul")]
        public string FormuleCalcul { get; set; }

        [DataMember(Name = "statutRecevabilite", IsRequired = true)]
        [JsonProperty(PropertyName = "statutRecevabilite")]
        public string StatutRecevabilite { get; set; }

        [DataMember(Name = "typeLigne", IsRequired = false)]
        [JsonProperty(PropertyName = "typeLigne")]
        public string TypeLigne { get; set; }

        /// <summary>
        /// Nullable, so a missing preliminary amount stays null rather than becoming 0.
        /// </summary>
        [DataMember(Name = "montantPreliminaire", IsRequired = false)]
        [JsonProperty(PropertyName = "montantPreliminaire")]
        public int? MontantPreliminaire { get; set; }

        #endregion
    }
}
