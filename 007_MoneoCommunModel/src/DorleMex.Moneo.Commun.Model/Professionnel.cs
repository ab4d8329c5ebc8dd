/*
 * Describes a health professional: identity, licence, account, contact and notification
 * preferences, mandataire, registration counts, practice places and billing profiles. Equality and
 * hashing rest on three fields only: licence, account type and administrative account number. Two
 * instances that differ in name or address therefore still compare equal and hash alike.
 */
using System;
using System.Collections.Generic;
using JsonUtils = DorleMex.Moneo.Commun.Utils.Json;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class Professionnel : IEquatable<Professionnel>
    {
        [JsonProperty(PropertyName = "idExterne")]
        public string IdExterne { get; set; }

        [JsonProperty(PropertyName = "licence")]
        public string Licence { get; set; }

        [JsonProperty(PropertyName = "specialiteMedicale")]
        public SpecialiteMedicale SpecialiteMedicale { get; set; }

        [JsonProperty(PropertyName = "typeCompteProfessionnel")]
        public String TypeCompteProfessionnel { get; set; }

        [JsonProperty(PropertyName = "numeroCompteAdministratif")]
        public int? NumeroCompteAdministratif { get; set; }

        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }

        [JsonProperty(PropertyName = "prenom")]
        public string Prenom { get; set; }

        /// <summary>
        /// The nullable flags stay null when absent from the JSON, which is distinct from false.
        /// </summary>
        [JsonProperty(PropertyName = "utiliseSupercodesPersonnalises")]
        public bool? UtiliseSupercodesPersonnalises { get; set; }

        [JsonProperty(PropertyName = "utiliseDiagnosticsPersonnalises")]
        public bool? UtiliseDiagnosticsPersonnalises { get; set; }

        [JsonProperty(PropertyName = "hasDiagnosticPrefactureParDefaut")]
        public bool? HasDiagnosticPrefactureParDefaut { get; set; }

        [JsonProperty(PropertyName = "adresseCourriel")]
        public string AdresseCourriel { get; set; }

        [JsonProperty(PropertyName = "notificationCourriel")]
        public bool? NotificationCourriel { get; set; }

        [JsonProperty(PropertyName = "adressePostale")]
        public string AdressePostale { get; set; }

        [JsonProperty(PropertyName = "notificationPostale")]
        public bool? NotificationPostale { get; set; }

        [JsonProperty(PropertyName = "ville")]
        public string Ville { get; set; }

        [JsonProperty(PropertyName = "codePostal")]
        public string CodePostal { get; set; }

        [JsonProperty(PropertyName = "province")]
        public string Province { get; set; }

        [JsonProperty(PropertyName = "numeroTelephoneBureau")]
        public string NumeroTelephoneBureau { get; set; }

        [JsonProperty(PropertyName = "posteTelephoneBureau")]
        public string PosteTelephoneBureau { get; set; }

        [JsonProperty(PropertyName = "numeroTelephoneCellulaire")]
        public string NumeroTelephoneCellulaire { get; set; }

        [JsonProperty(PropertyName = "sourceInscriptionPatient")]
        public string SourceInscriptionPatient { get; set; }

        [JsonProperty(PropertyName = "tarificationBonifiee")]
        public bool? TarificationBonifiee { get; set; }

        [JsonProperty(PropertyName = "mandataire")]
        public Mandataire Mandataire { get; set; }

        [JsonProperty(PropertyName = "nombreInscriptions")]
        public List<NombreInscriptions> NombreInscriptions { get; set; }

        [JsonProperty(PropertyName = "lieuxPratique")]
        public List<LieuPratique> LieuxPratique { get; set; }

        [JsonProperty(PropertyName = "profilsFacturation")]
        public List<ProfilFacturation> ProfilsFacturation { get; set; }

        /// <summary>
        /// Compares the three key fields with ordinal, case-sensitive string equality and lifted
        /// int? equality. Two null account numbers match, but null and 0 do not.
        /// </summary>
        public bool Equals(Professionnel other)
        {
            if (other == null)
            {
                return false;
            }
            // The same reference skips the field comparison.
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return string.Equals(this.Licence, other.Licence) && 
                string.Equals(this.TypeCompteProfessionnel, other.TypeCompteProfessionnel) && 
                this.NumeroCompteAdministratif == other.NumeroCompteAdministratif;
        }

        /// <summary>
        /// Null gives false and the same reference gives true. Any other object is cast with as, so
        /// a non-Professionnel gives false and a Professionnel goes to the typed Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            var other = obj as Professionnel;
            return (other != null) && Equals(other);
        }

        /// <summary>
        /// Hashes the same three fields that Equals compares, so equal instances always hash alike.
        /// Because the properties are settable, changing one of them while the object is in a
        /// HashSet or used as a dictionary key makes it unfindable.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiplication by 397 wrap around on overflow instead of
            // throwing.
            unchecked
            {
                // Null strings and a null account number contribute 0. For example, with only a
                // licence that hashes to h, the result is (h*397)*397.
                int hashCode = (Licence != null ? Licence.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (TypeCompteProfessionnel != null ? TypeCompteProfessionnel.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ NumeroCompteAdministratif.GetHashCode();
                return hashCode;
            }
        }
    }
}
