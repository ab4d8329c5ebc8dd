/*
 * Pairs a lower and an upper integer billing-code limit, serialized under their camel-case names.
 * A new instance has both limits at zero.
 */
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    public class PlageCodeFacturation
    {
        #region Constructeurs

        #endregion

        #region Propriétés

        [JsonProperty(PropertyName = "codeFacturationLimiteInferieure")]
        public int CodeFacturationLimiteInferieure { get; set; }


        [JsonProperty(PropertyName = "codeFacturationLimiteSuperieure")]
        public int CodeFacturationLimiteSuperieure { get; set; }

        #endregion
    }
}
