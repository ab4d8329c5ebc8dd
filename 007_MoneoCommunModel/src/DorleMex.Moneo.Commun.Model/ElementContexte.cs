/*
 * Models a billing context element identified by a numeric code, with an optional level,
 * effectivity dates, specialty, invoice type and related billing codes. It implements
 * IKeyValuePair by exposing Code as the key and Description as the value. It implements IEquatable
 * so that two instances count as the same element when the code and the specialty's agreement
 * number match. CodeToString gives the four-digit text form of the code.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils.Json;
using System.Runtime.Serialization;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Interface;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Informations sur l'element de contexte d'une facturation
    /// </summary>
    [DataContract(Name = "ElementContexte")]
    public class ElementContexte : IEquatable<ElementContexte>, IKeyValuePair<int, string>
    {
        #region Constantes

        /// <summary>
        /// Named values of Code for specific context elements; nothing in this class compares
        /// against them.
        /// </summary>
        public const int CONST_ELEMENT_CONTEXTE_SOINS_URGENT = 70;
        public const int CONST_ELEMENT_CONTEXTE_SEANCE_DIFFERENTE = 85;
        public const int CONST_ELEMENT_CONTEXTE_SEJOUR_DIFFERENT = 87;
        public const int CONST_ELEMENT_CONTEXTE_CONSULTATION_EXTERNE_MEME_JOUR = 1210;
        public const int CONST_ELEMENT_CONTEXTE_AUTRE_ETUDE_MORPHOLOGIE = 1260;
        public const int CONST_ELEMENT_CONTEXTE_SOINS_URGENT_PG_REGLE14 = 1810;        
        public const int CONST_ELEMENT_CONTEXTE_PATIENT_INSCRIT_GROUPE = 1910;        

        #endregion

        #region Properties

        [DataMember(Name = "code", IsRequired = true)]
        [JsonProperty(PropertyName = "code")]
        public int Code { get; set; }

        [JsonProperty(PropertyName = "niveau")]
        [JsonConverter(typeof(EnumConverter))]
        public NiveauElementContexteEnumeration? Niveau { get; set; }

        [DataMember(Name = "description", IsRequired = false)]
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "dateDebutEffectivite")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDebutEffectivite { get; set; }

        [JsonProperty(PropertyName = "dateFinEffectivite")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateFinEffectivite { get; set; }

        [JsonProperty(PropertyName = "specialiteMedicale")]
        public SpecialiteMedicale SpecialiteMedicale { get; set; }

        /// <summary>
        /// Virtual so a derived class can override it, and nullable so an absent flag is distinct
        /// from false.
        /// </summary>
        [JsonProperty(PropertyName = "estRestreint")]
        public virtual bool? EstRestreint { get; set; }

        [JsonProperty(PropertyName = "typeFacture")]
        [JsonConverter(typeof(EnumConverter))]
        public TypeFactureEnumeration? TypeFacture { get; set; }

        [JsonProperty(PropertyName = "codesFacturation")]
        public List<CodeFacturation> CodesFacturation { get; set; }

        #endregion

        #region IKeyValuePair
        /// <summary>
        /// JsonIgnore keeps Key and Value out of the JSON, since they only repeat Code and
        /// Description.
        /// </summary>
        [JsonIgnore]
        public int Key
        {
            get { return this.Code; }
        }

        [JsonIgnore]
        public string Value
        {
            get { return this.Description; }
        }
        #endregion

        #region Methodes

        /// <summary>
        /// Returns null for a null element, otherwise the code padded to at least four digits. For
        /// example, 70 gives 0070, 1210 stays 1210, and a five-digit code keeps all its digits.
        /// </summary>
        public static string CodeToString(ElementContexte elementContexte)
        {
            string result = null;
            if (null != elementContexte)
            {
                result = elementContexte.Code.ToString("0000");
            }
            return result;
        }

        #endregion

        #region IEquatable

        /// <summary>
        /// Two elements are equal when their codes match and their specialties carry the same
        /// agreement number. The static object.Equals call treats two missing specialties as equal
        /// and one missing specialty as different. Description, dates and all other fields are
        /// ignored.
        /// </summary>
        public bool Equals(ElementContexte other)
        {
            if (other == null)
                return false;
            if ((object)this == (object)other)
                return true;

            return Code.Equals(other.Code)
                   && Equals(SpecialiteMedicale?.NumeroEntente, other.SpecialiteMedicale?.NumeroEntente);
        }

        /// <summary>
        /// Combines the same two fields that Equals compares, using 0 when there is no specialty.
        /// </summary>
        public override int GetHashCode()
        {
            return Code.GetHashCode() ^ (SpecialiteMedicale?.NumeroEntente.GetHashCode() ?? 0);
        }
        #endregion
    }
}
