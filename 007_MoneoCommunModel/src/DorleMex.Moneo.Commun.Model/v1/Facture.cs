/*
 * Holds one invoice as a data contract that both DataContractSerializer and Json.NET read and
 * write, with nested professional, location, patient, line, diagnostic and message objects.
 * Because the class carries [DataContract], both serializers work opt-in: only members marked
 * [DataMember] or [JsonProperty] travel, and Json.NET falls back to the DataMember name when no
 * JsonProperty is given. Most dates live in DateTime? properties that are never serialized
 * themselves; a paired string property converts through DateUtils on every read and write, so
 * setting either side changes the same value. Clone returns a shallow copy.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Commun.Utils.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1
{
    /// <summary>
    /// The contract name is fixed to "Facture", so renaming the class does not change the name
    /// DataContractSerializer reads and writes.
    /// </summary>
    [DataContract(Name = "Facture")]
    public class Facture : ICloneable
    {
        /// <summary>
        /// Id and IdRevision are value types marked IsRequired: DataContractSerializer rejects
        /// input that lacks either, and an instance built in code starts them at 0.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        [DataMember(Name = "id", IsRequired = true)]
        public  int Id { get; set; }
        [JsonProperty(PropertyName = "idRevision")]
        [DataMember(Name = "idRevision", IsRequired = true)]
        public  int IdRevision { get; set; }
        [DataMember(Name = "idExterne", IsRequired = false)]
        [JsonProperty(PropertyName = "idExterne")]
        public  string IdExterne { get; set; }
        [DataMember(Name = "idClient", IsRequired = false)]
        [JsonProperty(PropertyName = "idClient")]
        public  string IdClient { get; set; }
        /// <summary>
        /// Nullable, so an invoice without this number is emitted as null rather than 0.
        /// </summary>
        [JsonProperty(PropertyName = "numeroFactureRamq")]
        [DataMember(Name = "numeroFactureRamq", IsRequired = false)]
        public long? NumeroFactureRamq { get; set; }
        [DataMember(Name = "jetonCommunication", IsRequired = false)]
        [JsonProperty(PropertyName = "jetonCommunication")]
        public long? JetonCommunication { get; set; }
        /// <summary>
        /// IsRequired only matters when DataContractSerializer reads input; code that builds an
        /// instance can still leave this null.
        /// </summary>
        [DataMember(Name = "professionnel", IsRequired = true)]
        [JsonProperty(PropertyName = "professionnel")]
        public  Professionnel Professionnel { get; set; }
        /// <summary>
        /// Carries only [JsonProperty], so it appears in JSON while DataContractSerializer skips
        /// it.
        /// </summary>
        [JsonProperty(PropertyName = "licenceProfessionnel")]
        public string LicenceProfessionnel { get; set; }
        [DataMember(Name = "typeCompteProfessionnel", IsRequired = true)]
        [JsonProperty(PropertyName = "typeCompteProfessionnel")]
        public TypeCompteProfessionnel TypeCompteProfessionnel { get; set; }
        [JsonProperty(PropertyName = "numeroCompteAdministratif")]
        [DataMember(Name = "numeroCompteAdministratif", IsRequired = false)]
        public int? NumeroCompteAdministratif { get; set; }
        [DataMember(Name = "lieuDispensation", IsRequired = true)]
        [JsonProperty(PropertyName = "lieuDispensation")]
        public LieuDispensation LieuDispensation { get; set; }
        [DataMember(Name = "secteurActivite", IsRequired = false)]
        [JsonProperty(PropertyName = "secteurActivite")]
        public SecteurActivite SecteurActivite { get; set; }
        [DataMember(Name = "emplacement", IsRequired = false)]
        [JsonProperty(PropertyName = "emplacement")]
        public string Emplacement { get; set; }
        [DataMember(Name = "codePrecisionSecteur", IsRequired = false)]
        [JsonProperty(PropertyName = "codePrecisionSecteur")]
        public string CodePrecisionSecteur { get; set; }
        /// <summary>
        /// Also JSON-only, and unlike the date pairs below it has no string twin; a JSON converter
        /// is given the "yyyy-MM-dd" pattern for it instead.
        /// </summary>
        [JsonProperty(PropertyName = "dateChirurgie")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateChirurgie { get; set; }
        [DataMember(Name = "codePrecisionLieu", IsRequired = false)]
        [JsonProperty(PropertyName = "codePrecisionLieu")]
        public string CodePrecisionLieu { get; set; }
        [DataMember(Name = "codePostalLieuDispensation", IsRequired = false)]
        [JsonProperty(PropertyName = "codePostalLieuDispensation")]
        public string CodePostalLieuDispensation { get; set; }
        [DataMember(Name = "patient", IsRequired = false)]
        [JsonProperty(PropertyName = "patient")]
        public  Patient Patient { get; set; }
        [DataMember(Name = "personnesAutreQuePatient", IsRequired = false)]
        [JsonProperty(PropertyName = "personnesAutreQuePatient")]
        public List<PersonneAutreQuePatient> PersonnesAutreQuePatient { get; set; }
        [DataMember(Name = "patientsSupplementaires", IsRequired = false)]
        [JsonProperty(PropertyName = "patientsSupplementaires")]
        public List<PatientSupplementaire> PatientsSupplementaires { get; set; }
        /// <summary>
        /// Required means the member must be present; an empty list still satisfies
        /// DataContractSerializer.
        /// </summary>
        [DataMember(Name = "lignesFacture", IsRequired = true)]
        [JsonProperty(PropertyName = "lignesFacture")]
        public  List<LigneFacture> LignesFacture { get; set; }
        [DataMember(Name = "diagnostics", IsRequired = false)]
        [JsonProperty(PropertyName = "diagnostics")]
        public  List<Diagnostic> Diagnostics { get; set; }
        [DataMember(Name = "elementsContexte", IsRequired = false)]
        [JsonProperty(PropertyName = "elementsContexte")]
        public List<ElementContexte> ElementsContexte { get; set; }
        [DataMember(Name = "situationPatient", IsRequired = false)]
        [JsonProperty(PropertyName = "situationPatient")]
        public string SituationPatient { get; set; }
        [DataMember(Name = "statutRecevabilite", IsRequired = false)]
        [JsonProperty(PropertyName = "statutRecevabilite")]
        public string StatutRecevabilite { get; set; }
        /// <summary>
        /// Totals are kept as strings, so this class does no parsing or rounding of amounts.
        /// </summary>
        [DataMember(Name = "montantTotalPreliminaire", IsRequired = false)]
        [JsonProperty(PropertyName = "montantTotalPreliminaire")]
        public string MontantTotalPreliminaire { get; set; }
        [DataMember(Name = "montantTotalPaye", IsRequired = false)]
        [JsonProperty(PropertyName = "montantTotalPaye")]
        public string MontantTotalPaye { get; set; }
        [DataMember(Name = "source", IsRequired = false)]
        [JsonProperty(PropertyName = "source")]
        public int? Source { get; set; }
        [DataMember(Name = "numeroBureauLieuDispensation", IsRequired = false)]
        [JsonProperty(PropertyName = "numeroBureauLieuDispensation")]
        public string NumeroBureauLieuDispensation { get; set; }
        [DataMember(Name = "indiceMasseCorporelle", IsRequired = false)]
        [JsonProperty(PropertyName = "indiceMasseCorporelle")]
        public  int? IndiceMasseCorporelle { get; set; }
        /// <summary>
        /// Backing value for dateEvenementCsst; having no serializer attribute, it is excluded
        /// under opt-in and reaches the wire only through DateEvenementCsstString.
        /// </summary>
        public DateTime? DateEvenementCsst { get; set; }

        /// <summary>
        /// The getter returns null when the date is unset, so nothing is formatted from a default
        /// date; the setter sends every incoming string through DateUtils.ToNullableDateTime into
        /// DateEvenementCsst. Each *String property below repeats this pattern for its own
        /// DateTime?.
        /// </summary>
        [DataMember(Name = "dateEvenementCsst", IsRequired = false)]
        [JsonProperty(PropertyName = "dateEvenementCsst")]
        public string DateEvenementCsstString {
            get => DateEvenementCsst.HasValue ? DateUtils.ToDateString(DateEvenementCsst.Value) : null;
            set => this.DateEvenementCsst = DateUtils.ToNullableDateTime(value);
        }
        public  DateTime? DateDebutMenstruation { get; set; }

        [DataMember(Name = "dateDebutMenstruation", IsRequired = false)]
        [JsonProperty(PropertyName = "dateDebutMenstruation")]
        public string DateDebutMenstruationString {
            get => DateDebutMenstruation.HasValue ? DateUtils.ToDateString(DateDebutMenstruation.Value) : null;
            set => this.DateDebutMenstruation = DateUtils.ToNullableDateTime(value);
        }
        public DateTime? DatePrevueAccouchement { get; set; }

        [DataMember(Name = "datePrevueAccouchement", IsRequired = false)]
        [JsonProperty(PropertyName = "datePrevueAccouchement")]
        public string DatePrevueAccouchementString {
            get => DatePrevueAccouchement.HasValue ? DateUtils.ToDateString(DatePrevueAccouchement.Value) : null;
            set => this.DatePrevueAccouchement = DateUtils.ToNullableDateTime(value);
        }
        public DateTime? DateDebutQuart { get; set; }

        [DataMember(Name = "dateDebutQuart", IsRequired = false)]
        [JsonProperty(PropertyName = "dateDebutQuart")]
        public string DateDebutQuartString {
            get => DateDebutQuart.HasValue ? DateUtils.ToDateString(DateDebutQuart.Value) : null;
            set => this.DateDebutQuart = DateUtils.ToNullableDateTime(value);
        }
        /// <summary>
        /// No JsonProperty, yet Json.NET still includes it as "heureDebutQuart" because under the
        /// class's DataContract it uses the DataMember name.
        /// </summary>
        [DataMember(Name = "heureDebutQuart", IsRequired = false)]
        public string HeureDebutQuart { get; set; }
        public DateTime? DateEntree { get; set; }

        [DataMember(Name = "dateEntree", IsRequired = false)]
        [JsonProperty(PropertyName = "dateEntree")]
        public string DateEntreeString {
            get => DateEntree.HasValue ? DateUtils.ToDateString(DateEntree.Value) : null;
            set => this.DateEntree = DateUtils.ToNullableDateTime(value);
        }
        public DateTime? DateSortie { get; set; }

        /// <summary>
        /// Protected, so callers work with DateSortie, but both serializers still include it
        /// because DataMember and JsonProperty opt non-public members in.
        /// </summary>
        [DataMember(Name = "dateSortie", IsRequired = false)]
        [JsonProperty(PropertyName = "dateSortie")]
        protected string DateSortieString {
            get => DateSortie.HasValue ? DateUtils.ToDateString(DateSortie.Value) : null;
            set => this.DateSortie = DateUtils.ToNullableDateTime(value);
        }
        public DateTime? DateDebutIntervention { get; set; }

        [DataMember(Name = "dateDebutIntervention", IsRequired = false)]
        [JsonProperty(PropertyName = "dateDebutIntervention")]
        public  string DateDebutInterventionString {
            get => DateDebutIntervention.HasValue ? DateUtils.ToDateString(DateDebutIntervention.Value) : null;
            set => this.DateDebutIntervention = DateUtils.ToNullableDateTime(value);
        }
        /// <summary>
        /// Unlike the other dates, these two are serialized as DateTime? directly, so they keep
        /// their time of day and use each serializer's default DateTime form.
        /// </summary>
        [DataMember(Name = "dateHeureCreation", IsRequired = false)]
        [JsonProperty(PropertyName = "dateHeureCreation")]
        public  DateTime? DateHeureCreation { get; set; }
        [DataMember(Name = "supprimeLe", IsRequired = false)]
        [JsonProperty(PropertyName = "supprimeLe")]
        public DateTime? SupprimeLe { get; set; }

        /// <summary>
        /// Like HeureDebutQuart, this and NumeroAutorisation have only DataMember and reach JSON
        /// under their DataMember names.
        /// </summary>
        [DataMember(Name = "heureDebutIntervention", IsRequired = false)]
        public string HeureDebutIntervention { get; set; }
        [DataMember(Name = "numeroAutorisation", IsRequired = false)]
        public string NumeroAutorisation { get; set; }
        [DataMember(Name = "messagesExplicatifs", IsRequired = false)]
        [JsonProperty(PropertyName = "messagesExplicatifs")]
        public List<MessageExplicatif> MessagesExplicatifs { get; set; }

        /// <summary>
        /// Explicit interface member, so callers holding an ICloneable get the same shallow copy
        /// the typed Clone returns.
        /// </summary>
        object ICloneable.Clone() => this.MemberwiseClone();

        /// <summary>
        /// MemberwiseClone copies fields one level deep: lists such as LignesFacture and objects
        /// such as Patient are shared, so adding a line to the clone's list also adds it to the
        /// original's.
        /// </summary>
        public Facture Clone()
        {
            return (Facture)this.MemberwiseClone();
        }

        /// <summary>
        /// Declared after the clone methods, but MemberwiseClone copies these fields too since it
        /// copies every field of the instance.
        /// </summary>
        [DataMember(Name = "categorie", IsRequired = false)]
        [JsonProperty(PropertyName = "categorie")]
        public string Categorie { get; set; }

        [DataMember(Name = "sousCategorie", IsRequired = false)]
        [JsonProperty(PropertyName = "sousCategorie")]
        public string SousCategorie { get; set; }
    }
}
