/*
 * Describes a delegated professional, with an optional class and number and an association start
 * date. The date lives in a nullable DateTime and is exchanged as text through a public string
 * property that converts with DateUtils.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils;
using System;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.Inscription
{

    [DataContract(Name = "informationProfessionnelDelegue")]
    public class InformationProfessionnelDelegue
    {
        [DataMember(Name = "nom", IsRequired = false)]
        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }

        [DataMember(Name = "prenom", IsRequired = false)]
        [JsonProperty(PropertyName = "prenom")]
        public string Prenom { get; set; }

        [DataMember(Name = "classe", IsRequired = false)]
        [JsonProperty(PropertyName = "classe")]
        public int? Classe { get; set; }

        [DataMember(Name = "numero", IsRequired = false)]
        [JsonProperty(PropertyName = "numero")]
        public int? Numero { get; set; }

        /// <summary>
        /// Not marked for serialisation, so its value travels only through DateDebutAssociationStr,
        /// which is public here and lets callers read or set the raw text as well.
        /// </summary>
        public DateTime? DateDebutAssociation { get; set; }
        [DataMember(Name = "dateDebutAssociation", IsRequired = false)]
        [JsonProperty(PropertyName = "dateDebutAssociation")]
        public string DateDebutAssociationStr
        {
            get => DateUtils.ToDateString(DateDebutAssociation);
            set => DateDebutAssociation = string.IsNullOrEmpty(value) ? null : DateUtils.ToDateTime(value);
        }
    }
}
