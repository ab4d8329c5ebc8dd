/*
 * Maps a named, ordered group of Supercode entries for Newtonsoft.Json, tied to a Professionnel, a
 * SpecialiteMedicale and a TypePrefactureEnumeration value.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Utils.Json;
using System.Collections.Generic;

namespace DorleMex.Moneo.Commun.Model
{
    public class GroupeSupercode
    {
        /// <summary>
        /// Explicit parameterless constructor, which Json.NET calls to create the object before it
        /// fills the properties.
        /// </summary>
        public GroupeSupercode() { }

        [JsonProperty(PropertyName = "idExterne")]
        public string IdExterne { get; set; }

        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }

        /// <summary>
        /// Not nullable, so a group without "ordre" in its JSON reads as 0.
        /// </summary>
        [JsonProperty(PropertyName = "ordre")]
        public int Ordre { get; set; }

        /// <summary>
        /// EnumConverter from Utils.Json handles this value in place of Json.NET's default
        /// handling, which writes enums as numbers.
        /// </summary>
        [JsonProperty(PropertyName = "typePrefacture")]
        [JsonConverter(typeof(EnumConverter))]
        public TypePrefactureEnumeration TypePrefacture { get; set; }

        [JsonProperty(PropertyName = "supercodes")]
        public List<Supercode> Supercodes { get; set; }

        [JsonProperty(PropertyName = "professionnel")]
        public Professionnel Professionnel { get; set; }

        [JsonProperty(PropertyName = "specialiteMedicale")]
        public SpecialiteMedicale SpecialiteMedicale { get; set; }
    }
}
