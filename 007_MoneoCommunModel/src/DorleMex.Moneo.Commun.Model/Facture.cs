/*
 * Represents a whole invoice as exchanged in JSON: the professional, patient and place of care,
 * lists of diagnostics, context elements, extra persons and FactureLigne lines, a set of clinical
 * dates and hours, and the admissibility result. None of the lists is initialized, so each stays
 * null unless a caller assigns it or the JSON contains it, and code reading them has to check for
 * null before iterating. The dates are handed to DateFormatConverter, while the matching hours
 * remain separate strings.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils.Json;
using System;
using System.Collections.Generic;

namespace DorleMex.Moneo.Commun.Model
{
    public class Facture
    {
        #region Constantes

        /// <summary>
        /// Named values for the two dental invoice types, dentist and oral surgeon.
        /// </summary>
        public const int CONST_TYPE_FACTURE_SERVICES_DENTAIRES_CHIRURGIEN_DENTISTE = 4;
        public const int CONST_TYPE_FACTURE_SERVICES_DENTAIRES_CHIRURGIEN_BUCCAL = 7;

        #endregion

        [JsonProperty(PropertyName = "idExterne")]
        public string IdExterne { get; set; }

        [JsonProperty(PropertyName = "professionnel")]
        public Professionnel Professionnel { get; set; }

        [JsonProperty(PropertyName = "patient")]
        public Patient Patient { get; set; }

        [JsonProperty(PropertyName = "lieuDispensation")]
        public LieuDispensation LieuDispensation { get; set; }

        /// <summary>
        /// No converter is attached here, so the creation timestamp keeps its time of day and uses
        /// the serializer's default date handling, unlike the day-only dates below.
        /// </summary>
        [JsonProperty(PropertyName = "dateHeureCreation")]
        public DateTime? DateHeureCreation { get; set; }

        [JsonProperty(PropertyName = "idExternePresence")]
        public string IdExternePresence { get; set; }

        [JsonProperty(PropertyName = "diagnostics")]
        public List<Diagnostic> Diagnostics { get; set; }

        /// <summary>
        /// The C# name is ElementsContextes but the JSON key is elementsContexte. Each line in
        /// LignesFacture has its own list under the same key.
        /// </summary>
        [JsonProperty(PropertyName = "elementsContexte")]
        public List<ElementContexte> ElementsContextes { get; set; }

        [JsonProperty(PropertyName = "situationPatient")]
        public string SituationPatient { get; set; }

        [JsonProperty(PropertyName = "patientsSupplementaires")]
        public List<PatientSupplementaire> PatientsSupplementaires { get; set; }

        [JsonProperty(PropertyName = "personnesAutreQuePatient")]
        public List<PersonneAutreQuePatient> PersonnesAutreQuePatient { get; set; }

        [JsonProperty(PropertyName = "lignesFacture")]
        public List<FactureLigne> LignesFacture { get; set; }

        [JsonProperty(PropertyName = "numeroBureauLieuDispensation")]
        public string NumeroBureauLieuDispensation { get; set; }

        /// <summary>
        /// The start of intervention is split in two: the date goes through the yyyy-MM-dd pattern
        /// and the hour is free text. Unlike FactureLigne, this class does not combine the two.
        /// </summary>
        [JsonProperty(PropertyName = "dateDebutIntervention")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDebutIntervention { get; set; }

        [JsonProperty(PropertyName = "heureDebutIntervention")]
        public string HeureDebutIntervention { get; set; }

        [JsonProperty(PropertyName = "dateDebutMenstruation")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDebutMenstruation { get; set; }

        [JsonProperty(PropertyName = "dateEvenementCsst")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateEvenementCsst { get; set; }

        [JsonProperty(PropertyName = "datePrevueAccouchement")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DatePrevueAccouchement { get; set; }

        [JsonProperty(PropertyName = "dateEntree")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateEntree { get; set; }

        [JsonProperty(PropertyName = "dateSortie")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateSortie { get; set; }

        [JsonProperty(PropertyName = "dateDebutQuart")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDebutQuart { get; set; }

        [JsonProperty(PropertyName = "heureDebutQuart")]
        public string HeureDebutQuart { get; set; }

        [JsonProperty(PropertyName = "dateChirurgie")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateChirurgie { get; set; }

        [JsonProperty(PropertyName = "indiceMasseCorporelle")]
        public int? IndiceMasseCorporelle { get; set; }

        [JsonProperty(PropertyName = "numeroAutorisation")]
        public string NumeroAutorisation { get; set; }

        /// <summary>
        /// Source is a nullable number here, while Evenement's source is a string, so the two are
        /// not interchangeable.
        /// </summary>
        [JsonProperty(PropertyName = "source")]
        public int? Source { get; set; }

        [JsonProperty(PropertyName = "idClient")]
        public string IdClient { get; set; }

        [JsonProperty(PropertyName = "recevabilite")]
        public FactureRecevabilite Recevabilite { get; set; }

        [JsonProperty(PropertyName = "categorie")]
        public string Categorie { get; set; }

        [JsonProperty(PropertyName = "sousCategorie")]
        public string SousCategorie { get; set; }

        /// <summary>
        /// Uses the round-trip pattern o instead of yyyy-MM-dd, so the deletion moment keeps its
        /// time of day and kind.
        /// </summary>
        [JsonProperty(PropertyName = "supprimeLe")]
        [JsonConverter(typeof(DateFormatConverter), "o")]
        public DateTime? SupprimeLe { get; set; }
    }
}
