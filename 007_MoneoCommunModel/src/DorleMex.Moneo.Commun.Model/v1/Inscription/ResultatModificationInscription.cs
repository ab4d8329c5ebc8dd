using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.Inscription
{
    /// <summary>
    /// Le résultat de la modification d'une inscription.
    /// </summary>
    [DataContract(Name = "resultatModificationInscription")]
    public class ResultatModificationInscription
    {
        /// <summary>
        /// L'indicateur de succès de la modification de l'inscription.
        /// </summary>
        [DataMember(Name = "success", IsRequired = true)]
        [JsonProperty(PropertyName = "success")]
        public bool Success { get; set; }

        /// <summary>
        /// Les résultats associés aux transactions.
        /// </summary>
        [DataMember(Name = "resultats", IsRequired = false)]
        [JsonProperty(PropertyName = "resultats")]
        public List<ResultatTraitementModificationInscription> Resultats { get; set; }
    }
}
