/*
 * Builds the JSON body for creating a health professional: contact fields, the required identity
 * fields and a list of billing profiles. Callers set the properties and call AddProfilFacturation
 * once per profile. The profilsFacturation member then serializes the accumulated list as an
 * array, which is empty rather than null when no profile was added.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Professionnel de la santé à créer, avec ses profils de facturation.
    /// </summary>
    [Guid("B567A937-8D67-4FB1-B3AB-BFB84D10A4DA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ProfessionnelCreation")]
    public class ProfessionnelCreation : IProfessionnelCreation
    {
        /// <summary>
        /// Holds the profiles in insertion order. The field is only filled by AddProfilFacturation
        /// and is read back as an array.
        /// </summary>
        private List<ProfilFacturationCreation> _profilsFacturationCreation = new List<ProfilFacturationCreation>();

        [DataMember(Name = "adresseCourriel", IsRequired = false)]
        public string AdresseCourriel { get; set; }

        [DataMember(Name = "adressePostale", IsRequired = false)]
        public string AdressePostale { get; set; }

        [DataMember(Name = "codePostal", IsRequired = false)]
        public string CodePostal { get; set; }

        /// <summary>
        /// Required in the data contract, as are licence, nom and prenom. Every other member of
        /// this class is optional.
        /// </summary>
        [DataMember(Name = "codeSpecialiteMedicale", IsRequired = true)]
        public string CodeSpecialiteMedicale { get; set; }

        [DataMember(Name = "licence", IsRequired = true)]
        public string Licence { get; set; }

        [DataMember(Name = "nom", IsRequired = true)]
        public string Nom { get; set; }

        [DataMember(Name = "numeroTelephoneBureau", IsRequired = false)]
        public string NumeroTelephoneBureau { get; set; }

        [DataMember(Name = "numeroTelephoneCellulaire", IsRequired = false)]
        public string NumeroTelephoneCellulaire { get; set; }

        [DataMember(Name = "posteTelephoneBureau", IsRequired = false)]
        public string PosteTelephoneBureau { get; set; }

        [DataMember(Name = "prenom", IsRequired = true)]
        public string Prenom { get; set; }

        [DataMember(Name = "province", IsRequired = false)]
        public string Province { get; set; }

        [DataMember(Name = "ville", IsRequired = false)]
        public string Ville { get; set; }

        /// <summary>
        /// Returns a new array copy on each read, so changing the returned array does not change
        /// the list. Because there is no setter, profiles can only be added, never removed or
        /// replaced.
        /// </summary>
        [DataMember(Name = "profilsFacturation", IsRequired = false)]
        public ProfilFacturationCreation[] ProfilsFacturationCreation => _profilsFacturationCreation.ToArray();

        /// <summary>
        /// Appends as given, with no check for null or duplicate profiles.
        /// </summary>
        public void AddProfilFacturation(ProfilFacturationCreation profilFacturationCreation)
        {
            _profilsFacturationCreation.Add(profilFacturationCreation);
        }
    }
}
