/*
 * Holds a patient's registration with a family physician: prise en charge dates and place,
 * representative, vulnerability codes and particularities. Its methods answer questions about a
 * reference date or a given professional. They tell whether any vulnerability code is in force,
 * whether a particular combination of codes is in force, and whether that professional is the
 * family physician.
 */
using System.Xml.Serialization;
using JsonUtils = DorleMex.Moneo.Commun.Utils.Json;
using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace DorleMex.Moneo.Commun.Model
{
    public class PatientInscription
    {
        [JsonProperty(PropertyName = "medecinFamille")]
        public Professionnel MedecinFamille { get; set; }

        [JsonProperty(PropertyName = "numeroGmf")]
        public string NumeroGmf { get; set; }

        [JsonProperty(PropertyName = "typeInscriptionPriseCharge")]
        public string TypeInscriptionPriseCharge { get; set; }

        [JsonProperty(PropertyName = "dateDebutLieuSuiviPriseCharge")]
        [JsonConverter(typeof(JsonUtils.DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDebutLieuSuiviPriseCharge { get; set; }

        [JsonProperty(PropertyName = "datePriseEffetPriseCharge")]
        [JsonConverter(typeof(JsonUtils.DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DatePriseEffetPriseCharge { get; set; }

        [JsonProperty(PropertyName = "dateFinPriseCharge")]
        [JsonConverter(typeof(JsonUtils.DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateFinPriseCharge { get; set; }

        [JsonProperty(PropertyName = "lieuSuiviPriseCharge")]
        public LieuDispensation LieuSuiviPriseCharge { get; set; }

        [JsonProperty(PropertyName = "representant")]
        public Representant Representant { get; set; }

        [JsonProperty(PropertyName = "codeVulnerabilites")]
        public List<CodeVulnerabilite> CodeVulnerabilites { get; set; }

        [JsonProperty(PropertyName = "particularites")]
        public List<Particularite> Particularites { get; set; }

        [JsonProperty(PropertyName = "inapte")]
        public Boolean Inapte { get; set; }

        [JsonProperty(PropertyName = "licenceProfessionnelDelegue")]
        public string LicenceProfessionnelDelegue { get; set; }

        /// <summary>
        /// A code is in force when DateDebut &lt;= dateReference and DateFin is null or &gt;=
        /// dateReference. Both bounds are inclusive, so a reference equal to DateFin still counts.
        /// A null list or a null date gives false.
        /// </summary>
        public bool EstVulnerable(DateTime? dateReference)
        {
            if (CodeVulnerabilites == null)
            {
                return false;
            }

            if (!dateReference.HasValue)
            {
                return false;
            }

            return CodeVulnerabilites.Where(cv => cv.DateDebut <= dateReference)
                .Where(cv => !cv.DateFin.HasValue || cv.DateFin >= dateReference)
                .Any();
        }


        /// <summary>
        /// Matches on Licence alone with ordinal string equality, unlike Professionnel.Equals,
        /// which also compares account type and number. If both licences are null, the result is
        /// true.
        /// </summary>
        public bool EstMedecinFamille(Professionnel professionnel)
        {
            if (this.MedecinFamille == null || professionnel == null)
            {
                return false;
            }

            return  MedecinFamille.Licence == professionnel.Licence;
        }

        public bool EstTresVulnerable(DateTime? dateReference)
        {
            if (CodeVulnerabilites == null)
            {
                return false;
            }

            if (!dateReference.HasValue)
            {
                return false;
            }

            // Uses the same in-force filter as EstVulnerable; the query is deferred and is run
            // again by each Any below.
            var vulnerabilitesEnVigueur = CodeVulnerabilites.Where(cv => cv.DateDebut <= dateReference)
                 .Where(cv => !cv.DateFin.HasValue || cv.DateFin >= dateReference);

            // Code 06 alone is enough; otherwise 11 must be in force together with 01 or with 20.
            // For example, codes 01 and 11 in force give true, while 01 alone or 11 alone gives
            // false.
            if (vulnerabilitesEnVigueur.Any(cv => cv.Code == "06"))
            {
                return true;
            }

            if (vulnerabilitesEnVigueur.Any(cv => cv.Code == "01"))
            {
                if (vulnerabilitesEnVigueur.Any(cv => cv.Code == "11"))
                {
                    return true;
                }
            }

            if(vulnerabilitesEnVigueur.Any(cv => cv.Code == "20"))
            {
                if(vulnerabilitesEnVigueur.Any(cv => cv.Code == "11"))
                {
                    return true;
                }
            }
            // Reached when none of the three combinations is in force.
            return false;
        }


    }
}
