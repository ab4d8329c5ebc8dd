using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils.Json;
using System;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Role of a professional over an effective period. Either bound may be null, and nothing here
    /// checks that the start precedes the end. Role is an int and reads as 0 when absent.
    /// </summary>
    public class RoleProfessionnel
    {
        /// <summary>
        /// Obtient ou définit le rôle du professionnel selon la table des ententes.
        /// </summary>
        [JsonProperty(PropertyName = "roleProfessionnel")]
        public int Role { get; set; }

        /// <summary>
        /// Obtient ou définit le code de la spécialité médicale du professionnel.
        /// </summary>
        [JsonProperty(PropertyName = "codeSpecialiteMedicale")]
        public string CodeSpecialiteMedicale { get; set; }

        /// <summary>
        /// Obtient ou définit la date de début d'effectivité.
        /// </summary>
        [JsonProperty(PropertyName = "dateDebutEffectivite")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDebutEffectivite { get; set; }

        /// <summary>
        /// Obtient ou définit la date de fin d'effectivité.
        /// </summary>
        [JsonProperty(PropertyName = "dateFinEffectivite")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateFinEffectivite { get; set; }
    }
}
