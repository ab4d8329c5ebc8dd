using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Interface;
using DorleMex.Moneo.Commun.Utils.Json;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Activity sector, exposed as a key/value pair of code and description.
    /// </summary>
    [DataContract(Name = "SecteurActivite")]
    public class SecteurActivite : IKeyValuePair<string, string>
    {
        /// <summary>
        /// Creates an empty speciality so a new instance has a non-null SpecialiteMedicale until
        /// null is assigned.
        /// </summary>
        public SecteurActivite()
        {
            SpecialiteMedicale = new SpecialiteMedicale();
        }

        /// <summary>
        /// Obtient ou définit le code du secteur d'activite.
        /// </summary>
        [DataMember(Name = "code", IsRequired = true)]
        [JsonProperty(PropertyName = "code")]
        public virtual string Code { get; set; }

        /// <summary>
        /// Obtient ou définit la description du professionnel.
        /// </summary>
        [DataMember(Name = "description", IsRequired = false)]
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Obtient ou définit la date de début du secteur d'activité.
        /// </summary>
        [JsonProperty(PropertyName = "dateDebutEffectivite")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDebutEffectivite { get; set; }

        /// <summary>
        /// Obtient ou définit la date de fin du secteur d'activité.
        /// </summary>
        [JsonProperty(PropertyName = "dateFinEffectivite")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateFinEffectivite { get; set; }

        /// <summary>
        /// Obtient ou définit la specialité médicale associé pour ce niveau.
        /// </summary>
        [JsonProperty(PropertyName = "specialiteMedicale")]
        public SpecialiteMedicale SpecialiteMedicale { get; set; }

        /// <summary>
        /// Obtient ou définit la liste des catégories etablissements.
        /// </summary>
        [JsonProperty(PropertyName = "categoriesEtablissement")]
        public List<string> CategoriesEtablissement { get; set; }

        /// <summary>
        /// Key and Value are left out of JSON so code and description are not written twice.
        /// </summary>
        [JsonIgnore]
        public string Key => Code;

        [JsonIgnore]
        public string Value => Description;

        /// <summary>
        /// Json.NET calls this by naming convention. A null or empty list is omitted from the
        /// output rather than written as null or []. Renaming the property requires renaming this
        /// method.
        /// </summary>
        public bool ShouldSerializeCategoriesEtablissement()
        {
            return CategoriesEtablissement != null && CategoriesEtablissement.Any();
        }

        /// <summary>
        /// Sector codes are compared as exact two-character strings. Some share values with
        /// speciality codes, such as "03" and "15", but they belong to a different table.
        /// </summary>
        public const string CONST_CODE_UNITE_SOINS_GENERAUX_SPECIALISES = "03";
        public const string CONST_CODE_UNITE_SOINS_LONGUE_DUREE_PROLONGES = "04";
        public const string CONST_CODE_UNITE_SOINS_LONGUE_DUREE_HEBERGEMENT = "05";
        public const string CONST_CODE_UNITE_CORONARIENNE = "15";
        public const string CONST_CODE_UNITE_SOINS_INTENSIFS = "16";
    }
}
