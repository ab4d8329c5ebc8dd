/*
 * Holds four billing codes read from JSON and tells, by comparing a given code against them,
 * whether it is a vulnerable code and whether it is one of the two codes for 500 or more
 * registered patients.
 */
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    /// <summary>
    /// Permet de definir des codes a facturer associer a la vulnerabilite
    /// </summary>
    public class CodeFacturationVulnerabilite
    {
        [JsonProperty(PropertyName = "codeNonVulnerable")]
        public int CodeNonVulnerable { get; set; }

        [JsonProperty(PropertyName = "codeNonVulnerable500PatientInscritOuPlus")]
        public int CodeNonVulnerable500PatientInscritOuPlus { get; set; }

        [JsonProperty(PropertyName = "codeVulnerable")]
        public int CodeVulnerable { get; set; }

        [JsonProperty(PropertyName = "codeVulnerable500PatientInscritOuPlus")]
        public int CodeVulnerable500PatientInscritOuPlus { get; set; }

        /// <summary>
        /// Compares by value only, so with all properties left at their default 0, a code of 0
        /// counts as vulnerable.
        /// </summary>
        public bool EstVulnerable(int code) => code == CodeVulnerable || code == CodeVulnerable500PatientInscritOuPlus;

        /// <summary>
        /// Independent of EstVulnerable: the value of CodeVulnerable500PatientInscritOuPlus
        /// satisfies both checks.
        /// </summary>
        public bool Est500PatientInscritOuPlus(int code) => code == CodeVulnerable500PatientInscritOuPlus || code == CodeNonVulnerable500PatientInscritOuPlus;
    }
}
