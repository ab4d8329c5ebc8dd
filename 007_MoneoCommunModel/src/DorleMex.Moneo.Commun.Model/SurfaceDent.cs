/*
 * Holds a single Code string, serialized as "id" under both the DataContract and the Newtonsoft
 * attributes, and compares instances by that string.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model
{
    public class SurfaceDent : IEquatable<SurfaceDent>
    {
        [DataMember(Name = "id", IsRequired = true)]
        [JsonProperty("id", Required = Required.Default)]
        public string Code { get; set; }

        public bool Equals(SurfaceDent other)
        {
            // The comparison is ordinal; other and this Code must both be non-null before the
            // call.
            return Code.Equals(other.Code);
        }

    }
}
