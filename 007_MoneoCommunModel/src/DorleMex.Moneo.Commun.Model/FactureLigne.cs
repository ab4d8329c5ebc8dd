/*
 * Represents one invoice line: its number, role, service period, billing code, context elements,
 * references, amounts and, for dental work, a DetailFactureLigneDentiste. Several moments are
 * stored as a yyyy-MM-dd date plus a separate hour string. Four read-only properties join each
 * pair into one DateTime, returning null when either half is missing or the hour cannot be parsed.
 * These computed properties and IsRoleAnesthesie have no JsonIgnore, so Newtonsoft.Json writes
 * them under their C# names, and it skips them on reading because they have no setter.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils.Json;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Informations sur une ligne de facturation
    /// </summary>
    public class FactureLigne
    {
        #region Constantes

        /// <summary>
        /// Values of Role; only 2 and 3 are read inside this class, by IsRoleAnesthesie.
        /// </summary>
        public const int ROLE_1_RESPONSABLE_ACTE_OU_CONSULTATION_RADIOLOGIE = 1;
        public const int ROLE_2_ANESTHESIE = 2;
        public const int ROLE_3_ANESTHESIE_COLLABORATION = 3;
        public const int ROLE_4_ASSISTANCE = 4;
        public const int ROLE_7_EXAMEN_LABORATOIRE_RADIOLOGIE = 7;

        #endregion

        #region Properties

        [JsonProperty(PropertyName = "numero")]
        public int? Numero { get; set; }

        [JsonProperty(PropertyName = "role")]
        public int? Role { get; set; }

        [JsonProperty(PropertyName = "dateService")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateService { get; set; }

        [JsonProperty(PropertyName = "heureDebutService")]
        public string HeureDebutService { get; set; }

        [JsonProperty(PropertyName = "codeFacturation")]
        public CodeFacturation CodeFacturation { get; set; }

        [JsonProperty(PropertyName = "codeReference")]
        public string CodeReference { get; set; }

        /// <summary>
        /// Context elements of this line, separate from those on the invoice itself. Like every
        /// list here, it stays null unless it is set.
        /// </summary>
        [JsonProperty(PropertyName = "elementsContexte")]
        public List<ElementContexte> ElementsContextes { get; set; }

        [JsonProperty(PropertyName = "typeLieuReference")]
        public string TypeLieuReference { get; set; }

        [JsonProperty(PropertyName = "lieuReference")]
        public LieuDispensation LieuReference { get; set; }

        [JsonProperty(PropertyName = "referenceProfessionnel")]
        public ProfessionnelReference ReferenceProfessionnel { get; set; }

        [JsonProperty(PropertyName = "codeOMIM")]
        public string CodeOMIM { get; set; }

        [JsonProperty(PropertyName = "dateFinService")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateFinService { get; set; }

        [JsonProperty(PropertyName = "heureFinService")]
        public string HeureFinService { get; set; }

        [JsonProperty(PropertyName = "montantPercu")]
        public int? MontantPercu { get; set; }

        [JsonProperty(PropertyName = "montantPreliminaire")]
        public int? MontantPreliminaire { get; set; }

        [JsonProperty(PropertyName = "idClient")]
        public string IdClient { get; set; }

        [JsonProperty(PropertyName = "dateAutorisationProtheseAcrylique")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateAutorisationProtheseAcrylique { get; set; }

        [JsonProperty(PropertyName = "dateRealisationExamen")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateRealisationExamen { get; set; }

        [JsonProperty(PropertyName = "heureRealisationExamen")]
        public string HeureRealisationExamen { get; set; }

        [JsonProperty(PropertyName = "dateReceptionAppel")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateReceptionAppel { get; set; }

        [JsonProperty(PropertyName = "heureReceptionAppel")]
        public string HeureReceptionAppel { get; set; }

        [JsonProperty(PropertyName = "detailDentiste")]
        public DetailFactureLigneDentiste DetailDentiste { get; set; }

        [JsonProperty(PropertyName = "autresProfessionnels")]
        public List<ProfessionnelReference> AutresProfessionnels { get; set; }

        /// <summary>
        /// True for role 2 or 3. A null Role compares unequal to both, so the result is false.
        /// </summary>
        public bool IsRoleAnesthesie
        {
            get
            {
                return Role == ROLE_2_ANESTHESIE || Role == ROLE_3_ANESTHESIE_COLLABORATION;
            }
        }

        #region Methods

        /// <summary>
        /// Adds the time of day parsed from HeureDebutService to DateService. With an hour of
        /// 08:15, the result is the service date plus 8 h 15 min, and any date part in the hour
        /// string is dropped. An empty, null or malformed hour such as 25:00 makes TryParse fail
        /// and the property returns null, as it also does when DateService is missing. Parsing
        /// follows the current culture.
        /// </summary>
        public DateTime? DateHeureDebutService
        {
            get
            {
                DateTime heure;

                if (!DateService.HasValue)
                {
                    return null;
                }

                if (!DateTime.TryParse(HeureDebutService, out heure))
                {
                    return null;
                }

                // If DateService already carries a time, the parsed time is added on top of it
                // rather than replacing it.
                return DateService.Value.Add(heure.TimeOfDay);
            }
        }

        /// <summary>
        /// Same rule for the end of service: DateFinService plus the time parsed from
        /// HeureFinService, or null when either is absent or the hour cannot be parsed.
        /// </summary>
        public DateTime? DateHeureFinService
        {
            get
            {
                DateTime heure;

                if (!DateFinService.HasValue)
                {
                    return null;
                }

                if (!DateTime.TryParse(HeureFinService, out heure))
                {
                    return null;
                }

                return DateFinService.Value.Add(heure.TimeOfDay);
            }
        }

        /// <summary>
        /// Same rule for the exam: DateRealisationExamen plus the time parsed from
        /// HeureRealisationExamen, or null otherwise.
        /// </summary>
        public DateTime? DateHeureRealisationExamen
        {
            get
            {
                DateTime heure;

                if (!DateRealisationExamen.HasValue)
                {
                    return null;
                }

                if (!DateTime.TryParse(HeureRealisationExamen, out heure))
                {
                    return null;
                }

                return DateRealisationExamen.Value.Add(heure.TimeOfDay);
            }
        }

        /// <summary>
        /// Same rule for the call reception: DateReceptionAppel plus the time parsed from
        /// HeureReceptionAppel, or null otherwise.
        /// </summary>
        public DateTime? DateHeureReceptionAppel
        {
            get
            {
                DateTime heure;

                if (!DateReceptionAppel.HasValue)
                {
                    return null;
                }

                if (!DateTime.TryParse(HeureReceptionAppel, out heure))
                {
                    return null;
                }

                return DateReceptionAppel.Value.Add(heure.TimeOfDay);
            }
        }
        #endregion

        #endregion
    }
}
