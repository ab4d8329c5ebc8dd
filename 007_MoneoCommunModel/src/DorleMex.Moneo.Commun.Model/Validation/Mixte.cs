/*
 * Carries two nullable flags, serialized as "mixte" and "nonMixte", so each one can be true, false
 * or absent independently.
 */
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    public class Mixte
    {
        #region Constructeurs

        public Mixte()
        {
        }

        #endregion

        #region Propriétés

        [JsonProperty(PropertyName = "mixte")]
        public bool? ApplicableMixte { get; set; }

        [JsonProperty(PropertyName = "nonMixte")]
        public bool? ApplicableNonMixte { get; set; }    

        #endregion
    }
}
