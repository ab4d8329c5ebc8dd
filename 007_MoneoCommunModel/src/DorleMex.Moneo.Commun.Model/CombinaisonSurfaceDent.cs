/*
 * Describes a named combination of tooth surfaces: a code, a description, a surface count and the
 * list of surfaces.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace DorleMex.Moneo.Commun.Model
{
    public class CombinaisonSurfaceDent
    {
        /// <summary>
        /// The JSON and member name "id" maps onto the Code property.
        /// </summary>
        [DataMember(Name = "id", IsRequired = true)]
        [JsonProperty(PropertyName = "id")]
        public string Code { get; set; }

        [DataMember(Name = "description", IsRequired = true)]
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Non-nullable, so a missing value reads as 0; nothing here keeps it in step with the size
        /// of Surfaces.
        /// </summary>
        [DataMember(Name = "nombreSurface", IsRequired = false)]
        [JsonProperty(PropertyName = "nombreSurface")]
        public int NombreSurface { get; set; }

        [DataMember(Name = "surfaces", IsRequired = false)]
        [JsonProperty(PropertyName = "surfaces")]
        public List<SurfaceDent> Surfaces { get; set; }
    }
}
