/*
 * Describes a validation type by external id, type, source, short and long descriptions, and a
 * list of Exclusion, all under camel-case JSON names. The constructor starts the list empty.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    public class TypeValidation
    {
        #region Constructeurs

        public TypeValidation()
        {
            Exclusions = new List<Exclusion>();
        }

        #endregion

        #region Propriétés


        [JsonProperty(PropertyName = "idExterne")]
        public string IdExterne { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "source")]
        public string Source { get; set; }

        [JsonProperty(PropertyName = "descriptionAbrege")]
        public string DescriptionAbrege { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
        
        [JsonProperty(PropertyName = "exclusions")]
        public List<Exclusion> Exclusions { get; set; }

        #endregion

        #region Methodes

        /// <summary>
        /// Newtonsoft.Json calls this method by naming convention. When it returns false, the
        /// exclusions property is left out of the output, so a null or empty list is omitted rather
        /// than written as null or [].
        /// </summary>
        public bool ShouldSerializeExclusions()
        {
            return (Exclusions != null && Exclusions.Any());
        }
        #endregion
    }
}
