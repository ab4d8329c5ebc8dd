/*
 * Describes one line of an invoice: billing code, service dates and times, amounts, a reference
 * location with its own sector, territory and precision details, measurable elements and other
 * professionals. Serialization is opt-in as in Facture, so DateTime properties stay off the wire
 * and travel through string twins converted by DateUtils. LieuReferenceEstPresent derives a flag
 * from several reference-location fields and is itself never serialized.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1 {
    [DataContract(Name = "LigneFacture")]
    public class LigneFacture {
        [DataMember(Name = "id", IsRequired = true)]
        [JsonProperty(PropertyName = "id")]
        public  string Id { get; set; }
        /// <summary>
        /// Required yet nullable: the member must be present, but a null value still passes
        /// DataContractSerializer.
        /// </summary>
        [DataMember(Name = "numero", IsRequired = true)]
        [JsonProperty(PropertyName = "numero")]
        public  int? Numero { get; set; }
        [DataMember(Name = "codeFacturation", IsRequired = true)]
        [JsonProperty(PropertyName = "codeFacturation")]
        public  CodeFacturation CodeFacturation { get; set; }
        /// <summary>
        /// Non-nullable, unlike the other dates on this line: a line built without it holds
        /// default(DateTime), and DateServiceString formats that value anyway.
        /// </summary>
        public  DateTime DateService { get; set; }

        /// <summary>
        /// No HasValue check, so this member is always emitted; incoming text goes through
        /// DateUtils.ToDateTime rather than the nullable variant, so that method decides what
        /// happens with null or malformed text.
        /// </summary>
        [DataMember(Name = "dateService", IsRequired = true)]
        [JsonProperty(PropertyName = "dateService")]
        public string DateServiceString {
            get => DateUtils.ToDateString(this.DateService);
            set => this.DateService = DateUtils.ToDateTime(value);
        }
        /// <summary>
        /// Non-nullable int with only DataMember: a line built in code without a role carries 0,
        /// and Json.NET names it "role" through the DataContract.
        /// </summary>
        [DataMember(Name = "role", IsRequired = true)]
        public int Role { get; set; }
        [DataMember(Name = "elementsContexte", IsRequired = false)]
        [JsonProperty(PropertyName = "elementsContexte")]
        public List<ElementContexte> ElementsContexte { get; set; }
        public DateTime? DateFinService { get; set; }

        [DataMember(Name = "dateFinService", IsRequired = false)]
        [JsonProperty(PropertyName = "dateFinService")]
        protected string DateFinServiceString {
            get => DateFinService.HasValue ? DateUtils.ToDateString(DateFinService.Value) : null;
            set => this.DateFinService = DateUtils.ToNullableDateTime(value);
        }
        [DataMember(Name = "heureDebutService", IsRequired = false)]
        [JsonProperty(PropertyName = "heureDebutService")]
        public  string HeureDebutService { get; set; }
        [DataMember(Name = "heureFinService", IsRequired = false)]
        [JsonProperty(PropertyName = "heureFinService")]
        public  string HeureFinService { get; set; }
        /// <summary>
        /// Preliminary and paid amounts are strings, whereas MontantPercu below is int?, so the
        /// amount fields do not share one type.
        /// </summary>
        [DataMember(Name = "montantPreliminaire", IsRequired = false)]
        [JsonProperty(PropertyName = "montantPreliminaire")]
        public string MontantPreliminaire { get; set; }
        [DataMember(Name = "montantPaye", IsRequired = false)]
        [JsonProperty(PropertyName = "montantPaye")]
        public  string MontantPaye { get; set; }
        [DataMember(Name = "formuleCalcul", IsRequired = false)]
        [JsonProperty(PropertyName = "formuleCalcul")]
        public string FormuleCalcul { get; set; }
        /// <summary>
        /// The reference location reuses the LieuDispensation type of Facture's own place of
        /// service; the fields that follow add sector, postal code, territories and precisions for
        /// it.
        /// </summary>
        [DataMember(Name = "lieuReference", IsRequired = false)]
        [JsonProperty(PropertyName = "lieuReference")]
        public  LieuDispensation LieuReference { get; set; }
        [DataMember(Name = "typeLieuReference", IsRequired = false)]
        [JsonProperty(PropertyName = "typeLieuReference")]
        public  string TypeLieuReference { get; set; }
        [DataMember(Name = "codeOMIM", IsRequired = false)]
        [JsonProperty(PropertyName = "codeOMIM")]
        public  string CodeOMIM { get; set; }
        [DataMember(Name = "montantPercu", IsRequired = false)]
        [JsonProperty(PropertyName = "montantPercu")]
        public  int? MontantPercu { get; set; }
        [DataMember(Name = "referenceProfessionnel", IsRequired = false)]
        [JsonProperty(PropertyName = "referenceProfessionnel")]
        public  ReferenceProfessionnel ReferenceProfessionnel { get; set; }
        /// <summary>
        /// The C# name drops "LieuReference" but the wire name keeps it, so payloads use
        /// secteurActiviteLieuReference.
        /// </summary>
        [DataMember(Name = "secteurActiviteLieuReference", IsRequired = false)]
        [JsonProperty(PropertyName = "secteurActiviteLieuReference")]
        public SecteurActivite SecteurActiviteReference { get; set; }
        [DataMember(Name = "emplacementLieuReference", IsRequired = false)]
        [JsonProperty(PropertyName = "emplacementLieuReference")]
        public string EmplacementLieuReference { get; set; }
        [DataMember(Name = "codePostalLieuReference", IsRequired = false)]
        [JsonProperty(PropertyName = "codePostalLieuReference")]
        public string CodePostalLieuReference { get; set; }
        [DataMember(Name = "territoireLE171LieuReference", IsRequired = false)]
        [JsonProperty(PropertyName = "territoireLE171LieuReference")]
        public string TerritoireLE171LieuReference { get; set; }
        [DataMember(Name = "territoireSupraregionalLieuReference", IsRequired = false)]
        [JsonProperty(PropertyName = "territoireSupraregionalLieuReference")]
        public string TerritoireSupraregionalLieuReference { get; set; }
        [DataMember(Name = "precisionSecteurLieuReference", IsRequired = false)]
        [JsonProperty(PropertyName = "precisionSecteurLieuReference")]
        public string PrecisionSecteurLieuReference { get; set; }
        [DataMember(Name = "precisionLieuLieuReference", IsRequired = false)]
        [JsonProperty(PropertyName = "precisionLieuLieuReference")]
        public  string PrecisionLieuLieuReference { get; set; }
        [DataMember(Name = "elementsMesurable", IsRequired = false)]
        [JsonProperty(PropertyName = "elementsMesurable")]
        public List<ElementMesurable> ElementsMesurable { get; set; }
        [DataMember(Name = "codeReference", IsRequired = false)]
        [JsonProperty(PropertyName = "codeReference")]
        public string CodeReference { get; set; }
        [DataMember(Name = "statutRecevabilite", IsRequired = false)]
        [JsonProperty(PropertyName = "statutRecevabilite")]
        public string StatutRecevabilite { get; set; }
        /// <summary>
        /// Same nullable pattern as Facture: the string is null when the date is unset and is
        /// parsed by DateUtils.ToNullableDateTime on input; the dates below follow it too.
        /// </summary>
        public DateTime? DateAutorisationProtheseAcrylique { get; set; }

        [DataMember(Name = "dateAutorisationProtheseAcrylique", IsRequired = false)]
        [JsonProperty(PropertyName = "dateAutorisationProtheseAcrylique")]
        public string DateAutorisationProtheseAcryliqueString {
            get => DateAutorisationProtheseAcrylique.HasValue ? DateUtils.ToDateString(DateAutorisationProtheseAcrylique.Value) : null;
            set => this.DateAutorisationProtheseAcrylique = DateUtils.ToNullableDateTime(value);
        }
        [DataMember(Name = "detailDentiste", IsRequired = false)]
        [JsonProperty(PropertyName = "detailDentiste")]
        public  DetailLigneFactureDentiste DetailDentiste { get; set; }
        public DateTime? DateRealisationExamen { get; set; }

        [DataMember(Name = "dateRealisationExamen", IsRequired = false)]
        [JsonProperty(PropertyName = "dateRealisationExamen")]
        public string DateRealisationExamenString {
            get => DateRealisationExamen.HasValue ? DateUtils.ToDateString(DateRealisationExamen.Value) : null;
            set => this.DateRealisationExamen = DateUtils.ToNullableDateTime(value);
        }
        /// <summary>
        /// Times are separate strings next to their dates, so nothing here combines date and time
        /// into one value.
        /// </summary>
        [DataMember(Name = "heureRealisationExamen", IsRequired = false)]
        [JsonProperty(PropertyName = "heureRealisationExamen")]
        public  string HeureRealisationExamen { get; set; }
        public DateTime? DateReceptionAppel { get; set; }

        [DataMember(Name = "dateReceptionAppel", IsRequired = false)]
        [JsonProperty(PropertyName = "dateReceptionAppel")]
        public string DateReceptionAppelString {
            get => DateReceptionAppel.HasValue ? DateUtils.ToDateString(DateReceptionAppel.Value) : null;
            set => this.DateReceptionAppel = DateUtils.ToNullableDateTime(value);
        }
        [DataMember(Name = "heureReceptionAppel", IsRequired = false)]
        [JsonProperty(PropertyName = "heureReceptionAppel")]
        public string HeureReceptionAppel { get; set; }
        [DataMember(Name = "autresProfessionnels", IsRequired = false)]
        [JsonProperty(PropertyName = "autresProfessionnels")]
        public List<AutreProfessionnelLigneFacture> AutresProfessionnels { get; set; }
        /// <summary>
        /// True only when some reference-location data exists and a type is given. Data counts when
        /// LieuReference is non-null or any of the three string fields is non-empty; IsNullOrEmpty
        /// lets a whitespace string count there, while the type must pass IsNullOrWhiteSpace.
        /// Example: LieuReference null, CodePostalLieuReference "X", TypeLieuReference "A" gives
        /// true; the same with TypeLieuReference " " gives false. With no attribute, it is never
        /// serialized.
        /// </summary>
        public bool LieuReferenceEstPresent => (this.LieuReference != null || !string.IsNullOrEmpty(this.CodePostalLieuReference) || !string.IsNullOrEmpty(this.TerritoireLE171LieuReference) || !string.IsNullOrEmpty(this.TerritoireSupraregionalLieuReference)) && !string.IsNullOrWhiteSpace(this.TypeLieuReference);
    }
}
