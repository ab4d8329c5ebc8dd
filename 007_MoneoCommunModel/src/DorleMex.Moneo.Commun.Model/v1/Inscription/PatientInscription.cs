using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Commun.Utils.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.Inscription
{
    /// <summary>
    /// Un patient dont les informations d'inscription à la RAMQ ont été obtenues.
    /// </summary>
    [DataContract(Name = "patient")]
    public class PatientInscription
    {
        /// <summary>
        /// Le nom usuel du patient.
        /// </summary>
        [DataMember(Name = "nom", IsRequired = false)]
        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }

        /// <summary>
        /// Le prénom usuel du patient.
        /// </summary>
        [DataMember(Name = "prenom", IsRequired = false)]
        [JsonProperty(PropertyName = "prenom")]
        public string Prenom { get; set; }

        /// <summary>
        /// Le nam du patient.
        /// </summary>
        [DataMember(Name = "nam", IsRequired = false)]
        [JsonProperty(PropertyName = "nam")]
        public string Nam { get; set; }

        /// <summary>
        /// Le sexe du patient.
        /// Cette information permet de valider la concordance
        /// du sexe indiqué à la RAMQ.
        /// </summary>
        [DataMember(Name = "sexe", IsRequired = false)]
        [JsonProperty(PropertyName = "sexe")]
        public string Sexe { get; set; }

        /// <summary>
        /// Le statut de l'inscription du patient.
        /// </summary>
        [DataMember(Name = "statutInscription", IsRequired = false)]
        [JsonProperty(PropertyName = "statutInscription")]
        public string StatutInscription { get; set; }

        /// <summary>
        /// La date de naissance du patient.
        /// </summary>
        public DateTime? DateNaissance { get; set; }
        /// <summary>
        /// La date de naissance du patient.
        /// </summary>
        [DataMember(Name = "dateNaissance", IsRequired = false)]
        [JsonProperty(PropertyName = "dateNaissance")]
        private string DateServiceString
        {
            // This carries DateNaissance under the wire name "dateNaissance"; the property's own
            // name plays no part in the contract. It is private, yet both serializers use it
            // because of its attributes.
            get => DateUtils.ToDateString(DateNaissance);
            // Null or empty input leaves DateNaissance null and is not parsed.
            set => DateNaissance = string.IsNullOrEmpty(value) ? null : DateUtils.ToDateTime(value);
        }
        
        /// <summary>
        /// Le nam du représentant du patient.
        /// </summary>
        [DataMember(Name = "namRepresentant", IsRequired = false)]
        [JsonProperty(PropertyName = "namRepresentant")]
        public string NamRepresentant { get; set; }

        /// <summary>
        /// Le nom du représentant du patient.
        /// </summary>
        [DataMember(Name = "nomRepresentant", IsRequired = false)]
        [JsonProperty(PropertyName = "nomRepresentant")]
        public string NomRepresentant { get; set; }

        /// <summary>
        /// Le prénom du représentant du patient.
        /// </summary>
        [DataMember(Name = "prenomRepresentant", IsRequired = false)]
        [JsonProperty(PropertyName = "prenomRepresentant")]
        public string PrenomRepresentant { get; set; }

        /// <summary>
        /// Le titre du représentant du patient.
        /// Le titre du représentant correspond à la nature de l'autorité
        /// sur le patient (tuteur, curateur, mandataire).
        /// </summary>
        [DataMember(Name = "titreRepresentant", IsRequired = false)]
        [JsonProperty(PropertyName = "titreRepresentant")]
        public string TitreRepresentant { get; set; }

        /// <summary>
        /// La licence du professionnel de la santé responsable du patient.
        /// </summary>
        [DataMember(Name = "licenceMedecinFamille", IsRequired = false)]
        [JsonProperty(PropertyName = "licenceMedecinFamille")]
        public string LicenceMedecinFamille { get; set; }

        /// <summary>
        /// La date de début de la prise en charge du patient par le médecin.
        /// </summary>
        public DateTime DatePriseEffetPriseCharge { get; set; }
        /// <summary>
        /// La date de début de la prise en charge du patient par le médecin.
        /// </summary>
        [DataMember(Name = "datePriseEffetPriseCharge", IsRequired = false)]
        [JsonProperty(PropertyName = "datePriseEffetPriseCharge")]
        private string DatePriseEffetPriseChargeString
        {
            // DatePriseEffetPriseCharge is not nullable, so this always passes a value to
            // DateUtils.ToDateString. There is no absent state here that could be written as null.
            get => DateUtils.ToDateString(DatePriseEffetPriseCharge);
            // This is the only path that sets DatePriseEffetPriseCharge from the wire. The getter
            // above and this setter both go through DateUtils, so they share one date format.
            set => DatePriseEffetPriseCharge = DateUtils.ToDateTime(value);
        }

        /// <summary>
        /// La date de fin de la prise en charge du patient par le médecin.
        /// Cette date est nulle si la prise en charge en cours n'est
        /// pas terminée.
        /// </summary>
        public DateTime DateFinPriseCharge { get; set; }
        /// <summary>
        /// La date de fin de la prise en charge du patient par le médecin.
        /// Cette date est nulle si la prise en charge en cours n'est
        /// pas terminée.
        /// </summary>
        [DataMember(Name = "dateFinPriseCharge", IsRequired = false)]
        [JsonProperty(PropertyName = "dateFinPriseCharge")]
        private string DateFinPriseChargeString
        {
            // DateTime.MinValue is the default of a non-nullable DateTime and stands for "no end
            // date": it is written as null. A prise en charge still in progress therefore produces
            // no date text. Any other value is formatted, even one set by hand.
            get => DateFinPriseCharge != DateTime.MinValue ? DateUtils.ToDateString(DateFinPriseCharge) : null;
            set => DateFinPriseCharge = DateUtils.ToDateTime(value);
        }

        /// <summary>
        /// Le type d'inscription du patient à la prise en charge.
        /// Un code type correspond aux catégories d'inscriptions.
        /// Une prise en charge peut effective ou annulée.
        ///
        /// Le code permet de savoir si la prise en charge du patient
        /// est effective ou annulée.
        /// Le code permet également de connaître le nombre de déclarations
        /// d'inscription reçues dans le passé pour ce même patient.
        /// </summary>
        [DataMember(Name = "typeInscriptionPriseCharge", IsRequired = false)]
        [JsonProperty(PropertyName = "typeInscriptionPriseCharge")]
        public string TypeInscriptionPriseCharge { get; set; }

        /// <summary>
        /// A nullable enum run through EnumConverter. When categorieInscription is absent it stays
        /// null rather than taking the enum's first member.
        /// </summary>
        [DataMember(Name = "categorieInscription", IsRequired = false)]
        [JsonProperty(PropertyName = "categorieInscription")]
        [JsonConverter(typeof(EnumConverter))]
        public CategorieInscriptionEnumeration? CategorieInscription { get; set; }

        /// <summary>
        /// Le code du lieu de suivi médical du patient.
        /// </summary>
        [DataMember(Name = "codeLieuSuiviPriseCharge", IsRequired = false)]
        [JsonProperty(PropertyName = "codeLieuSuiviPriseCharge")]
        public string CodeLieuSuiviPriseCharge { get; set; }

        /// <summary>
        /// La date de début du suivi médical du patient.
        /// </summary>
        public DateTime DateDebutLieuSuiviPriseCharge { get; set; }
        /// <summary>
        /// La date de début du suivi médical du patient.
        /// </summary>
        [DataMember(Name = "dateDebutLieuSuiviPriseCharge", IsRequired = false)]
        [JsonProperty(PropertyName = "dateDebutLieuSuiviPriseCharge")]
        private string DateDebutLieuSuiviPriseChargeString
        {
            // The MinValue rule of DateFinPriseCharge applies here too. An unset start date of the
            // suivi is written as null, not as a formatted minimum date.
            get => DateDebutLieuSuiviPriseCharge != DateTime.MinValue ? DateUtils.ToDateString(DateDebutLieuSuiviPriseCharge) : null;
            set => DateDebutLieuSuiviPriseCharge = DateUtils.ToDateTime(value);
        }

        /// <summary>
        /// La liste des codes de vulnérabilité identifiés pour le patient.
        /// </summary>
        [DataMember(Name = "codeVulnerabilites", IsRequired = false)]
        [JsonProperty(PropertyName = "codeVulnerabilites")]
        public List<CodeVulnerabilite> CodeVulnerabilites { get; set; }

        /// <summary>
        /// La liste des particularités identifiées sur le dossier du patient.
        /// </summary>
        [DataMember(Name = "particularites", IsRequired = false)]
        [JsonProperty(PropertyName = "particularites")]
        public List<Particularite> Particularites { get; set; }

        /// <summary>
        /// Le numéro de GMF associé au patient, le cas échéant.
        /// </summary>
        [DataMember(Name = "numeroGmf", IsRequired = false)]
        [JsonProperty(PropertyName = "numeroGmf")]
        public string NumeroGmf { get; set; }

        /// <summary>
        /// La licence du professionnel responsable de la saisie du patient
        /// dans le Guichet Unique.
        /// </summary>
        [DataMember(Name = "licenceProfessionnelDelegue", IsRequired = false)]
        [JsonProperty(PropertyName = "licenceProfessionnelDelegue")]
        public string LicenceProfessionnelDelegue { get; set; }
    }
}
