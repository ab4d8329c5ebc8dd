/*
 * Models a travel-expense claim for both DataContractSerializer and Newtonsoft.Json. The
 * DataContract attribute makes both serializers opt-in, so only members marked with DataMember or
 * JsonProperty are written. Dates are kept as DateTime for code and reach the wire only through
 * string wrapper properties that convert with DateUtils. The claim nests the v1 Professionnel,
 * three LieuDispensation places, four kinds of line lists, context elements, status, amounts and
 * explanatory messages.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Commun.Utils.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model
{
    [DataContract(Name = "FraisDeplacement")]
    public class FraisDeplacement
    {
        /// <summary>
        /// IsRequired = true makes DataContractSerializer reject input that lacks this member
        /// instead of leaving it at 0.
        /// </summary>
        [DataMember(Name = "id", IsRequired = true), JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        [DataMember(Name = "idRevision", IsRequired = true), JsonProperty(PropertyName = "idRevision")]
        public int IdRevision { get; set; }

        [DataMember(Name = "idExterne", IsRequired = false), JsonProperty(PropertyName = "idExterne")]
        public string IdExterne { get; set; }

        /// <summary>
        /// Has a DataMember but no JsonProperty; Json.NET still includes it because of the opt-in
        /// contract, under the DataMember name "idClient".
        /// </summary>
        [DataMember(Name = "idClient", IsRequired = false)]
        public string IdClient { get; set; }

        [DataMember(Name = "numeroFactureRamq", IsRequired = false), JsonProperty(PropertyName = "numeroFactureRamq")]
        public long? NumeroFactureRamq { get; set; }

        [DataMember(Name = "jetonCommunication", IsRequired = false), JsonProperty(PropertyName = "jetonCommunication")]
        public long? JetonCommunication { get; set; }

        /// <summary>
        /// Fully qualified to the v1 Professionnel, a different type from the unqualified
        /// Professionnel used by FactureManuelle and GroupeSupercode, whose namespaces do not bring
        /// v1 into scope.
        /// </summary>
        [DataMember(Name = "professionnel", IsRequired = true), JsonProperty(PropertyName = "professionnel")]
        public DorleMex.Moneo.Commun.Model.v1.Professionnel Professionnel { get; set; }

        [DataMember(Name = "typeCompteProfessionnel", IsRequired = true), JsonProperty(PropertyName = "typeCompteProfessionnel")]
        public TypeCompteProfessionnel TypeCompteProfessionnel { get; set; }

        [DataMember(Name = "numeroCompteAdministratif", IsRequired = false), JsonProperty(PropertyName = "numeroCompteAdministratif")]
        public int? NumeroCompteAdministratif { get; set; }

        [DataMember(Name = "lieuDispensation", IsRequired = true), JsonProperty(PropertyName = "lieuDispensation")]
        public LieuDispensation LieuDispensation { get; set; }

        [DataMember(Name = "lieuDepart", IsRequired = true), JsonProperty(PropertyName = "lieuDepart")]
        public LieuDispensation LieuDepart { get; set; }

        [DataMember(Name = "lieuArrivee", IsRequired = true), JsonProperty(PropertyName = "lieuArrivee")]
        public LieuDispensation LieuArrivee { get; set; }

        [DataMember(Name = "lignesFraisTransport", IsRequired = false), JsonProperty(PropertyName = "lignesFraisTransport")]
        public List<LigneFraisTransport> LignesFraisTransport { get; set; }

        [DataMember(Name = "lignesTempsDeplacement", IsRequired = false), JsonProperty(PropertyName = "lignesTempsDeplacement")]
        public List<LigneTempsDeplacement> LignesTempsDeplacement { get; set; }

        [DataMember(Name = "lignesFraisSejour", IsRequired = false), JsonProperty(PropertyName = "lignesFraisSejour")]
        public List<LigneFraisSejour> LignesFraisSejour { get; set; }

        [DataMember(Name = "lignesForfaitDeplacement", IsRequired = false), JsonProperty(PropertyName = "lignesForfaitDeplacement")]
        public List<LigneForfaitDeplacement> LignesForfaitDeplacement { get; set; }

        [DataMember(Name = "elementsContexte", IsRequired = false), JsonProperty(PropertyName = "elementsContexte")]
        public List<ElementContexte> ElementsContexte { get; set; }

        [DataMember(Name = "statutRecevabilite", IsRequired = false), JsonProperty(PropertyName = "statutRecevabilite")]
        public string StatutRecevabilite { get; set; }

        /// <summary>
        /// The two names differ: DataContractSerializer uses "montantTotalPreliminaire", while
        /// Json.NET, where JsonProperty takes precedence, uses "montantPreliminaire". A rename must
        /// keep both in step with their consumers. The amount is a string here, not an int as in
        /// FactureRecevabilite.
        /// </summary>
        [DataMember(Name = "montantTotalPreliminaire", IsRequired = false), JsonProperty(PropertyName = "montantPreliminaire")]
        public string MontantTotalPreliminaire { get; set; }

        /// <summary>
        /// Same split as above: "montantTotalPaye" for DataContractSerializer and "montantPaye" for
        /// Json.NET.
        /// </summary>
        [DataMember(Name = "montantTotalPaye", IsRequired = false), JsonProperty(PropertyName = "montantPaye")]
        public string MontantTotalPaye { get; set; }

        [DataMember(Name = "calcul", IsRequired = false), JsonProperty(PropertyName = "calcul")]
        public int? Calcul { get; set; }

        /// <summary>
        /// Has no serialization attribute, so under the opt-in contract neither serializer writes
        /// it; DateHeureCreationString carries it instead.
        /// </summary>
        public DateTime? DateHeureCreation { get; set; }

        [DataMember(Name = "dateHeureCreation", IsRequired = false), JsonProperty(PropertyName = "dateHeureCreation")]
        public string DateHeureCreationString
        {
            // A null DateHeureCreation serializes as null, and a null or empty string sets it back
            // to null, so DateUtils is never called on missing data.
            get { return DateHeureCreation == null ? null : DateUtils.ToDateString(DateHeureCreation); }
            set { DateHeureCreation = string.IsNullOrEmpty(value) ? null : DateUtils.ToDateTime(value); }
        }

        /// <summary>
        /// Not nullable: if dateDepart never arrives, this stays DateTime.MinValue, and
        /// DateDepartString still formats that value on output.
        /// </summary>
        public DateTime DateDepart { get; set; }

        [DataMember(Name = "dateDepart", IsRequired = false), JsonProperty(PropertyName = "dateDepart")]
        public string DateDepartString
        {
            get { return DateUtils.ToDateString(DateDepart); }
            // Unlike DateHeureCreationString, there is no null or empty check, so such input goes
            // straight to DateUtils.ToDateTime and its handling decides the outcome.
            set { DateDepart = DateUtils.ToDateTime(value); }
        }

        /// <summary>
        /// The departure time travels as a raw string apart from the date in DateDepartString; this
        /// class does not combine the two.
        /// </summary>
        [DataMember(Name = "heureDepart", IsRequired = false), JsonProperty(PropertyName = "heureDepart")]
        public string HeureDepart { get; set; }

        /// <summary>
        /// Same pattern as DateDepart: this DateTime stays off the wire, and DateArriveeString
        /// converts it with DateUtils in both directions.
        /// </summary>
        public DateTime DateArrivee { get; set; }

        [DataMember(Name = "dateArrivee", IsRequired = false), JsonProperty(PropertyName = "dateArrivee")]
        public string DateArriveeString
        {
            get { return DateUtils.ToDateString(DateArrivee); }
            set { DateArrivee = DateUtils.ToDateTime(value); }
        }

        [DataMember(Name = "heureArrivee", IsRequired = false), JsonProperty(PropertyName = "heureArrivee")]
        public string HeureArrivee { get; set; }

        [DataMember(Name = "messagesExplicatifs", IsRequired = false), JsonProperty(PropertyName = "messagesExplicatifs")]
        public List<MessageExplicatif> MessagesExplicatifs { get; set; }
    }
}
