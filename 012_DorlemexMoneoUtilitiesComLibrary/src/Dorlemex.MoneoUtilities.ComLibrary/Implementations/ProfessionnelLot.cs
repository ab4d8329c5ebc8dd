/*
 * Describes one professional to be created in a batch: identity, contact and notification
 * settings, plus exactly one billing profile to set up. Unlike ProfessionnelDetail, it has no id,
 * it names the medical specialty by a code string rather than a nested object, and it takes a
 * single ProfilFacturationCreation rather than an array of existing profiles. Name, first name,
 * licence, specialty code and billing profile are required, so a payload missing any of them is
 * rejected on deserialization; the contact fields are optional and stay null or false.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("9D47F220-F28F-4F26-A19A-D4AA3A90C843")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ProfessionnelLot")]
    public class ProfessionnelLot : IProfessionnelLot
    {
        [DataMember(Name = "nom", IsRequired = true)]
        public string Nom { get; set; }
        [DataMember(Name = "prenom", IsRequired = true)]
        public string Prenom { get; set; }
        [DataMember(Name = "licence", IsRequired = true)]
        public string Licence { get; set; }
        /// <summary>
        /// A plain code string, not the SpecialiteMedicale object ProfessionnelDetail uses.
        /// </summary>
        [DataMember(Name = "codeSpecialiteMedicale", IsRequired = true)]
        public string CodeSpecialiteMedicale { get; set; }
        [DataMember(Name = "adresseCourriel", IsRequired = false)]
        public string AdresseCourriel { get; set; }
        [DataMember(Name = "notificationCourriel", IsRequired = false)]
        public bool NotificationCourriel { get; set; }
        [DataMember(Name = "adressePostale", IsRequired = false)]
        public string AdressePostale { get; set; }
        [DataMember(Name = "notificationPostale", IsRequired = false)]
        public bool NotificationPostale { get; set; }
        [DataMember(Name = "ville", IsRequired = false)]
        public string Ville { get; set; }
        [DataMember(Name = "codePostal", IsRequired = false)]
        public string CodePostal { get; set; }
        [DataMember(Name = "province", IsRequired = false)]
        public string Province { get; set; }
        [DataMember(Name = "numeroTelephoneCellulaire", IsRequired = false)]
        public string NumeroTelephoneCellulaire { get; set; }
        [DataMember(Name = "numeroTelephoneBureau", IsRequired = false)]
        public string NumeroTelephoneBureau { get; set; }
        [DataMember(Name = "posteTelephoneBureau", IsRequired = false)]
        public string PosteTelephoneBureau { get; set; }
        [DataMember(Name = "sourceInscriptionPatient", IsRequired = false)]
        public string SourceInscriptionPatient { get; set; }
        /// <summary>
        /// Required, and a single creation profile rather than the detail array found on
        /// ProfessionnelDetail.
        /// </summary>
        [DataMember(Name = "profilFacturation", IsRequired = true)]
        public ProfilFacturationCreation ProfilFacturation { get; set; }
    }
}
