/*
 * Groups a hematology group string, a pediatric-only flag and a list of ConditionPratiqueMixte
 * under camel-case JSON names. The constructor starts the list empty, so it stays non-null unless
 * JSON or a caller replaces it with null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    public class SituationMixte
    {
        #region Constructeurs

        public SituationMixte()
        {
            ConditionsPratiqueMixte = new List<ConditionPratiqueMixte>();
        }

        #endregion

        #region Propriétés

        [JsonProperty(PropertyName = "groupeHematologie")]
        public string GroupeHematologie { get; set; }

        [JsonProperty(PropertyName = "clientelePediatriqueSeulement")]
        public bool ClientelePediatriqueSeulement { get; set; }

        [JsonProperty(PropertyName = "conditionsPratiqueMixte")]
        public List<ConditionPratiqueMixte> ConditionsPratiqueMixte { get; set; }

        #endregion
    }
}
