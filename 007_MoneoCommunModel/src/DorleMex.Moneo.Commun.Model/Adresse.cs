/*
 * Holds up to three address lines and a postal code, all optional, under the same lower camel-case
 * names for data-contract and Json.NET serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    [DataContract(Name = "adresse")]
    public class Adresse
    {
        [DataMember(Name = "ligne1", IsRequired = false)]
        [JsonProperty(PropertyName = "ligne1")]
        public string Ligne1 { get; set; }

        [DataMember(Name = "ligne2", IsRequired = false)]
        [JsonProperty(PropertyName = "ligne2")]
        public string Ligne2 { get; set; }

        [DataMember(Name = "ligne3", IsRequired = false)]
        [JsonProperty(PropertyName = "ligne3")]
        public string Ligne3 { get; set; }

        [DataMember(Name = "codePostal", IsRequired = false)]
        [JsonProperty(PropertyName = "codePostal")]
        public string CodePostal { get; set; }

        /// <summary>
        /// True only when all four fields are null, empty or whitespace; for example Ligne1 of "  "
        /// with the rest null counts as empty, while any postal code makes it non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return String.IsNullOrWhiteSpace(Ligne1) && String.IsNullOrWhiteSpace(Ligne2) && String.IsNullOrWhiteSpace(Ligne3) && String.IsNullOrWhiteSpace(CodePostal);
        }
    }
}
