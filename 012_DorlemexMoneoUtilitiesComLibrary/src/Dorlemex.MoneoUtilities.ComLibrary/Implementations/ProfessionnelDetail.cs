/*
 * Holds one professional's full record as a COM-visible data contract that a data contract
 * serializer reads and writes under the camelCase names given in each DataMember. Members marked
 * IsRequired must be present in incoming data, or deserialization throws; optional ones keep their
 * defaults (null, 0 or false) when absent. The record nests other contract types: a
 * SpecialiteMedicale, arrays of NombreInscriptions and ProfilFacturationDetail, and a
 * ProfessionnelInfoPresences. COM clients see only IProfessionnelDetail, because
 * ClassInterfaceType.None suppresses the automatic class interface.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// This fixed CLSID is how COM clients find the class, so changing it breaks clients already
    /// registered against it.
    /// </summary>
    [Guid("2B79ADAE-7849-41B6-A501-5451E2E0870F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ProfessionnelDetail")]
    public class ProfessionnelDetail : IProfessionnelDetail
    {
        /// <summary>
        /// Required, so a payload without "id" fails to deserialize rather than yielding 0.
        /// </summary>
        [DataMember(Name = "id", IsRequired = true)]
        public int Id { get; set; }
        [DataMember(Name = "idAgence", IsRequired = false)]
        public string IdAgence { get; set; }
        [DataMember(Name = "nom", IsRequired = true)]
        public string Nom { get; set; }
        [DataMember(Name = "prenom", IsRequired = true)]
        public string Prenom { get; set; }

        /// <summary>
        /// Required and carried as its own value; nothing here builds it from Nom and Prenom, so it
        /// can differ from them.
        /// </summary>
        [DataMember(Name = "nomComplet", IsRequired = true)]
        public string NomComplet { get; set; }

        [DataMember(Name = "licence", IsRequired = true)]
        public string Licence { get; set; }
        [DataMember(Name = "etat", IsRequired = false)]
        public string Etat { get; set; }
        /// <summary>
        /// The wire name's casing ("Supercodes") differs from the property's ("SuperCodes"); the
        /// DataMember name is what the serializer matches.
        /// </summary>
        [DataMember(Name = "utiliseSupercodesPersonnalises", IsRequired = false)]
        public bool UtiliseSuperCodesPersonnalises { get; set; }
        [DataMember(Name = "hasDiagnosticPrefactureParDefaut", IsRequired = false)]
        public bool HasDiagnosticPrefactureParDefaut { get; set; }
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
        /// Required nested object; unlike the arrays below, its absence makes deserialization fail.
        /// </summary>
        [DataMember(Name = "specialiteMedicale", IsRequired = true)]
        public SpecialiteMedicale SpecialiteMedicale { get; set; }
        /// <summary>
        /// Optional, so this stays null when the payload omits it; callers must check before
        /// enumerating.
        /// </summary>
        [DataMember(Name = "nombreInscriptions", IsRequired = false)]
        public NombreInscriptions[] NombreInscriptions { get; set; }
        [DataMember(Name = "profilsFacturation", IsRequired = false)]
        public ProfilFacturationDetail[] ProfilsFacturation { get; set; }
        [DataMember(Name = "nomUtilisateurRamq", IsRequired = false)]
        public string NomUtilisateurRamq { get; set; }
        [DataMember(Name = "utilisateurRamq", IsRequired = false)]
        public string UtilisateurRamq { get; set; }
        [DataMember(Name = "dateDerniereSynchroInscription", IsRequired = false)]
        public string DateDerniereSynchroInscription { get; set; }
        [DataMember(Name = "idIdentifiantMachine", IsRequired = false)]
        public string IdIdentifiantMachine { get; set; }
        [DataMember(Name = "identifiant", IsRequired = false)]
        public string Identifiant { get; set; }
        [DataMember(Name = "motDePasse", IsRequired = false)]
        public string MotDePasse { get; set; }
        [DataMember(Name = "motDePasseMachine", IsRequired = false)]
        public string MotDePasseMachine { get; set; }
        /// <summary>
        /// Declared as int, while the matching machine flag below is a bool; each must keep the
        /// type the wire data uses.
        /// </summary>
        [DataMember(Name = "motDePasseCrypte", IsRequired = false)]
        public int MotDePasseCrypte { get; set; }
        [DataMember(Name = "motDePasseMachineCrypte", IsRequired = false)]
        public bool MotDePasseMachineCrypte { get; set; }
        [DataMember(Name = "message", IsRequired = false)]
        public string Message { get; set; }
        [DataMember(Name = "utilisateurAssocie", IsRequired = false)]
        public bool UtilisateurAssocie { get; set; }
        /// <summary>
        /// Optional nested object, null when absent.
        /// </summary>
        [DataMember(Name = "infoPresences", IsRequired = false)]
        public ProfessionnelInfoPresences InfoPresences { get; set; }
    }
}
