/*
 * Holds a patient's identity, coverage, parent, representative and family-doctor data for exchange
 * over JSON and data contracts. Both external-id properties read and write one shared backing
 * field, so either wire key fills the same value. Dates pass through a custom converter given the
 * pattern yyyy-MM-dd, the registration category through an enum converter, and Clone gives a
 * shallow copy for callers that need to change a patient without touching the original object
 * itself.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Utils.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1
{
    [DataContract(Name = "Patient")]
    public class Patient : ICloneable
    {
        #region Attributs

        /// <summary>
        /// Single store behind both IdExternePatient and IdExterne; keeping it in one field is what
        /// makes the two wire keys aliases of each other.
        /// </summary>
        private string _idExterne = null;

        #endregion

        #region Proprietes

        /// <summary>
        /// Nullable, so payloads may omit it and it stays null.
        /// </summary>
        [DataMember(Name = "id", IsRequired = false)]
        [JsonProperty(PropertyName = "id")]
        public int? Id { get; set; }

        [DataMember(Name = "idExternePatient", IsRequired = false)]
        [JsonProperty(PropertyName = "idExternePatient")]
        public string IdExternePatient
        {
            get => _idExterne;
            // A null value is ignored, so once an id is set it cannot be cleared through this
            // setter; for example, input with idExternePatient "A" and idExterne null keeps "A".
            set => _idExterne = value ?? _idExterne;
        }

        /// <summary>
        /// Alias of IdExternePatient over the same field; when a payload has both keys with
        /// non-null values, whichever the deserialiser sets last wins, and serialisation writes the
        /// same value under both names.
        /// </summary>
        [DataMember(Name = "idExterne", IsRequired = false)]
        [JsonProperty(PropertyName = "idExterne")]
        public string IdExterne
        {
            get => _idExterne;
            set => _idExterne = value ?? _idExterne;
        }

        [DataMember(Name = "nom", IsRequired = false)]
        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }


        [DataMember(Name = "prenom", IsRequired = false)]
        [JsonProperty(PropertyName = "prenom")]
        public string Prenom { get; set; }

        [DataMember(Name = "nomComplet", IsRequired = false)]
        [JsonProperty(PropertyName = "nomComplet")]
        public string NomComplet { get; set; }

        [DataMember(Name = "nam", IsRequired = false)]
        [JsonProperty(PropertyName = "nam")]
        public string Nam { get; set; }

        [DataMember(Name = "sexe", IsRequired = false)]
        [JsonProperty(PropertyName = "sexe")]
        public string Sexe { get; set; }

        /// <summary>
        /// DateFormatConverter receives the pattern yyyy-MM-dd, so this date is formatted by that
        /// converter rather than by Json.NET's default date handling; the other date properties in
        /// this class pass the same pattern.
        /// </summary>
        [DataMember(Name = "dateNaissance", IsRequired = false)]
        [JsonProperty(PropertyName = "dateNaissance")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateNaissance { get; set; }

        [DataMember(Name = "licenceMedecinFamille", IsRequired = false)]
        [JsonProperty(PropertyName = "licenceMedecinFamille")]
        public string LicenceMedecinFamille { get; set; }

        /// <summary>
        /// Nullable enum read and written by EnumConverter on the JSON side; because it is
        /// nullable, an absent value stays null instead of becoming the enum's default member.
        /// </summary>
        [DataMember(Name = "categorieInscription", IsRequired = false)]
        [JsonProperty(PropertyName = "categorieInscription")]
        [JsonConverter(typeof(EnumConverter))]
        public CategorieInscriptionEnumeration? CategorieInscription { get; set; }

        [DataMember(Name = "typeInscriptionPriseCharge", IsRequired = false)]
        [JsonProperty(PropertyName = "typeInscriptionPriseCharge")]
        public string TypeInscriptionPriseCharge { get; set; }

        [DataMember(Name = "datePriseEffetPriseCharge", IsRequired = false)]
        [JsonProperty(PropertyName = "datePriseEffetPriseCharge")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DatePriseEffetPriseCharge { get; set; }

        [DataMember(Name = "dateFinPriseCharge", IsRequired = false)]
        [JsonProperty(PropertyName = "dateFinPriseCharge")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateFinPriseCharge { get; set; }

        [DataMember(Name = "dateDebutLieuSuiviPriseCharge", IsRequired = false)]
        [JsonProperty(PropertyName = "dateDebutLieuSuiviPriseCharge")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDebutLieuSuiviPriseCharge { get; set; }


        /// <summary>
        /// Nested address object; Clone copies only this reference, so a clone and its source share
        /// one Adresse instance.
        /// </summary>
        [DataMember(Name = "adresse", IsRequired = false)]
        [JsonProperty(PropertyName = "adresse")]
        public Adresse Adresse { get; set; }

        [DataMember(Name = "namParent", IsRequired = false)]
        [JsonProperty(PropertyName = "namParent")]
        public string NamParent { get; set; }

        [DataMember(Name = "ordreNaissance", IsRequired = false)]
        [JsonProperty(PropertyName = "ordreNaissance")]
        public int? OrdreNaissance { get; set; }

        /// <summary>
        /// Held as a nullable int, unlike the other identifiers in this class, which are strings.
        /// </summary>
        [DataMember(Name = "nas", IsRequired = false)]
        [JsonProperty(PropertyName = "nas")]
        public int? Nas { get; set; }

        [DataMember(Name = "nomParent", IsRequired = false)]
        [JsonProperty(PropertyName = "nomParent")]
        public string NomParent { get; set; }

        [DataMember(Name = "prenomParent", IsRequired = false)]
        [JsonProperty(PropertyName = "prenomParent")]
        public string PrenomParent { get; set; }

        [DataMember(Name = "sexeParent", IsRequired = false)]
        [JsonProperty(PropertyName = "sexeParent")]
        public string SexeParent { get; set; }

        [DataMember(Name = "dateNaissanceParent", IsRequired = false)]
        [JsonProperty(PropertyName = "dateNaissanceParent")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateNaissanceParent { get; set; }

        /// <summary>
        /// Like Particularites below, this list is shared by reference between a patient and its
        /// clones, so adding to it through a clone changes the source too.
        /// </summary>
        [DataMember(Name = "codeVulnerabilites", IsRequired = false)]
        [JsonProperty(PropertyName = "codeVulnerabilites")]
        public List<CodeVulnerabilite> CodeVulnerabilites { get; set; }

        [DataMember(Name = "particularites", IsRequired = false)]
        [JsonProperty(PropertyName = "particularites")]
        public List<Particularite> Particularites { get; set; }

        [DataMember(Name = "descLieuSuiviPriseCharge", IsRequired = false)]
        [JsonProperty(PropertyName = "descLieuSuiviPriseCharge")]
        public string DescLieuSuiviPriseCharge { get; set; }

        [DataMember(Name = "typeLieuSuiviPriseCharge", IsRequired = false)]
        [JsonProperty(PropertyName = "typeLieuSuiviPriseCharge")]
        public string TypeLieuSuiviPriseCharge { get; set; }

        [DataMember(Name = "numeroGmf", IsRequired = false)]
        [JsonProperty(PropertyName = "numeroGmf")]
        public string NumeroGmf { get; set; }

        [DataMember(Name = "namRepresentant", IsRequired = false)]
        [JsonProperty(PropertyName = "namRepresentant")]
        public string NamRepresentant { get; set; }

        [DataMember(Name = "nomRepresentant", IsRequired = false)]
        [JsonProperty(PropertyName = "nomRepresentant")]
        public string NomRepresentant { get; set; }

        [DataMember(Name = "prenomRepresentant", IsRequired = false)]
        [JsonProperty(PropertyName = "prenomRepresentant")]
        public string PrenomRepresentant { get; set; }

        [DataMember(Name = "titreRepresentant", IsRequired = false)]
        [JsonProperty(PropertyName = "titreRepresentant")]
        public string TitreRepresentant { get; set; }

        /// <summary>
        /// Three-state flag: null means not provided, which is distinct from false.
        /// </summary>
        [DataMember(Name = "inapte", IsRequired = false)]
        [JsonProperty(PropertyName = "inapte")]
        public bool? Inapte { get; set; }

        [DataMember(Name = "nomMedecinFamille", IsRequired = false)]
        [JsonProperty(PropertyName = "nomMedecinFamille")]
        public string NomMedecinFamille { get; set; }

        [DataMember(Name = "prenomMedecinFamille", IsRequired = false)]
        [JsonProperty(PropertyName = "prenomMedecinFamille")]
        public string PrenomMedecinFamille { get; set; }

        [DataMember(Name = "codeLieuSuiviPriseCharge", IsRequired = false)]
        [JsonProperty(PropertyName = "codeLieuSuiviPriseCharge")]
        public string CodeLieuSuiviPriseCharge { get; set; }

        [DataMember(Name = "statutInscription", IsRequired = false)]
        [JsonProperty(PropertyName = "statutInscription")]
        public string StatutInscription { get; set; }

        [DataMember(Name = "dateHeureSuppressionInscription", IsRequired = false)]
        [JsonProperty(PropertyName = "dateHeureSuppressionInscription")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateHeureSuppressionInscription { get; set; }

        [DataMember(Name = "codeRaisonCessation", IsRequired = false)]
        [JsonProperty(PropertyName = "codeRaisonCessation")]
        public string CodeRaisonCessation { get; set; }

        [DataMember(Name = "licenceProfessionnelDelegue", IsRequired = false)]
        [JsonProperty(PropertyName = "licenceProfessionnelDelegue")]
        public string LicenceProfessionnelDelegue { get; set; }

        #endregion proprietes


        #region Méthodes

        /// <summary>
        /// Explicit ICloneable implementation returning object; it and the public Clone below both
        /// use MemberwiseClone, giving a shallow copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Typed shallow copy: value fields and string references are copied, while Adresse and the
        /// two lists are shared with the original, so deep changes need new instances.
        /// </summary>
        public Patient Clone()
        {
            return (Patient)MemberwiseClone();
        }


        #endregion

    }
}
