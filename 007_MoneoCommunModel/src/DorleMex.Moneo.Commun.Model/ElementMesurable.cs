/*
 * Describes a measurable element with a code, description, optional agreement number, unit, value
 * and effectivity dates. It is serialized through Newtonsoft.Json, with the dates handed to
 * DateFormatConverter as yyyy-MM-dd and the unit handed to EnumConverter.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Utils.Json;
using System;

namespace DorleMex.Moneo.Commun.Model
{
    public class ElementMesurable
    {
        #region Properties

        [JsonProperty(PropertyName = "code")]
        public int Code { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "numeroEntente")]
        public int? NumeroEntente { get; set; }

        /// <summary>
        /// Unlike the other optional fields, the unit is a non-nullable enum, so it falls back to
        /// the enum's default member when the JSON omits it.
        /// </summary>
        [JsonProperty(PropertyName = "typeUniteMesure")]
        [JsonConverter(typeof (EnumConverter))]
        public UniteElementMesurableEnumeration UniteMesure { get; set; }

        [JsonProperty(PropertyName = "valeur")]
        public int? Valeur { get; set; }

        [JsonProperty(PropertyName = "dateDebutEffectivite")]
        [JsonConverter(typeof (DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDebutEffectivite { get; set; }

        [JsonProperty(PropertyName = "dateFinEffectivite")]
        [JsonConverter(typeof (DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateFinEffectivite { get; set; }
        #endregion
    }
}
