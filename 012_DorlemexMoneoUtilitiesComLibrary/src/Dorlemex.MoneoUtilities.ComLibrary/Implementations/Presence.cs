using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    ///     Représente une présence à ajouté au service
    /// </summary>
    [Guid("18B3B01C-8606-48F2-BE71-D5EF6E37ED8A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "Presence")]
    public class Presence : IPresence
    {
        /// <summary>
        /// Only PersonnesAutreQuePatient starts empty here. PatientsSupplementaires is left null
        /// and reports a count of 0 until assigned. The DataContract serializers skip this
        /// constructor on read, so PersonnesAutreQuePatient can also be null after deserialization
        /// when its member is absent.
        /// </summary>
        public Presence()
        {
            PersonnesAutreQuePatient = new PersonneAutreQuePatientDetail[0];
        }

        /// <summary>
        ///     Identifiant de la présence si le transfert CSV est utilisé
        /// </summary>
        [DataMember(Name = "idPresence", IsRequired = true)]
        public long IdPresence { get; set; }

        /// <summary>
        ///     Identifiant unique interne au logiciel si le web service est utilisé
        /// </summary>
        [DataMember(Name = "idExterne", IsRequired = false)]
        public string IdExterne { get; set; }

        /// <summary>
        ///     Licence du professionnel aillant réalisé la présence
        /// </summary>
        [DataMember(Name = "licenceProfessionnel", IsRequired = true)]
        public string LicenceProfessionnel { get; set; }

        /// <summary>
        ///     Source probable de l’inscription du patient (ex : Plateforme centralisée, Nouveau venu, SISAC)
        ///     SI « NONE », la source est le client Moneo (système externe à MONEO)
        /// </summary>
        [DataMember(Name = "sourceInscriptionPatient", IsRequired = true)]
        public string SourceInscriptionPatient { get; set; }

        /// <summary>
        ///     Date de début de présence
        ///     Format « yyyy-MM-dd »
        /// </summary>
        [DataMember(Name = "datePresence", IsRequired = true)]
        public string DatePresence { get; set; }

        /// <summary>
        ///     Date de fin de présence
        ///     Format « yyyy-MM-dd »
        /// </summary>
        [DataMember(Name = "dateFin", IsRequired = false)]
        public string DateFin { get; set; }

        /// <summary>
        ///     Heure de début de présence
        ///     Format « HH:mm:ss »
        /// </summary>
        [DataMember(Name = "heurePresence", IsRequired = false)]
        public string HeurePresence { get; set; }

        /// <summary>
        ///     Heure de fin de présence
        ///     Format « HH:mm:ss »
        /// </summary>
        [DataMember(Name = "heureFin", IsRequired = false)]
        public string HeureFin { get; set; }

        /// <summary>
        ///     Patient ayant reçu le service
        /// </summary>
        [DataMember(Name = "patient", IsRequired = false)]
        public Patient Patient { get; set; }

        /// <summary>
        ///     Lieu où la présence a eu lieu
        /// </summary>
        [DataMember(Name = "codeLieuDispensation", IsRequired = false)]
        public string CodeLieuDispensation { get; set; }

        /// <summary>
        ///     Description du lieu de dispensation
        /// </summary>
        [DataMember(Name = "descriptionLieuDispensation", IsRequired = false)]
        public string DescriptionLieuDispensation { get; set; }

        /// <summary>
        ///     Secteur d’activité du lieu où la présence a eu lieu. Les valeurs se retrouvent en section statistique.
        /// </summary>
        [DataMember(Name = "secteurActivite", IsRequired = false)]
        public SecteurActivite SecteurActivite { get; set; }

        /// <summary>
        ///     Emplacement du lieu où la présence a eu lieu.
        /// </summary>
        [DataMember(Name = "emplacement", IsRequired = false)]
        public string Emplacement { get; set; }

        /// <summary>
        ///     Indique si MONEO a créée une préfacture pour la présence courante
        /// </summary>
        [DataMember(Name = "hasPreFacture", IsRequired = false)]
        public bool HasPreFacture { get; set; }

        /// <summary>
        ///     Statut de la présence
        /// </summary>
        [DataMember(Name = "statut", IsRequired = false)]
        public string Statut { get; set; }

        /// <summary>
        ///     Indique si la présence a été supprimée de la base de données
        /// </summary>
        [DataMember(Name = "presenceSupprimee", IsRequired = false)]
        public bool PresenceSupprimee { get; set; }

        /// <summary>
        ///     Détail de la prise en charge
        /// </summary>
        [DataMember(Name = "preFacture", IsRequired = false)]
        public PreFacture PreFacture { get; set; }

        /// <summary>
        ///     Code d’identification ou d’utilisation interne à MONEO pour suivre les mises à jour sur la présence
        /// </summary>
        [DataMember(Name = "presenceInscription", IsRequired = false)]
        public PresenceInscription PresenceInscription { get; set; }

        /// <summary>
        ///     Liste des personnes participant à la prestation de service à l’inscrit
        /// </summary>
        [DataMember(Name = "personnesAutreQuePatient", IsRequired = false)]
        public PersonneAutreQuePatientDetail[] PersonnesAutreQuePatient { get; set; }

        /// <summary>
        /// Optional in the contract, so it stays null when the payload omits it.
        /// </summary>
        [DataMember(Name = "numeroCompteAdministratif", IsRequired = false)]
        public string NumeroCompteAdministratif { get; set; }

        [DataMember(Name = "remplacementAnesthesie", IsRequired=false)]
        public RemplacementAnesthesie RemplacementAnesthesie { get; set; }
        
        /// <summary>
        /// Not a DataMember, so it is computed and never serialized. A null list counts as 0. A COM
        /// caller can loop from 0 to count - 1 with GetPersonneAutreQuePatient without checking for
        /// null first.
        /// </summary>
        public int PersonnesAutreQuePatientCount
        {
            get { return PersonnesAutreQuePatient != null ? PersonnesAutreQuePatient.Count() : 0; }
        }

        /// <summary>
        /// Zero-based, and index must be below PersonnesAutreQuePatientCount. Otherwise the array
        /// access throws, and with a null array every index throws.
        /// </summary>
        public PersonneAutreQuePatientDetail GetPersonneAutreQuePatient(int index)
        {
            return PersonnesAutreQuePatient[index];
        }

        /// <summary>
        /// Has no initializer in the constructor. Code that builds a Presence by hand sees null
        /// here until it assigns an array.
        /// </summary>
        [DataMember(Name = "patientsSupplementaires", IsRequired = false)]
        public PatientSupplementaire[] PatientsSupplementaires { get; set; }

        /// <summary>
        /// Same null-as-zero rule as PersonnesAutreQuePatientCount. On a new instance this is 0
        /// because the array is null.
        /// </summary>
        public int PatientsSupplementairesCount
        {
            get { return PatientsSupplementaires != null ? PatientsSupplementaires.Count() : 0; }
        }

        /// <summary>
        /// Index must be below PatientsSupplementairesCount. While the array is null, any index
        /// throws.
        /// </summary>
        public PatientSupplementaire GetPatientSupplementaire(int index)
        {
            return PatientsSupplementaires[index];
        }
    }
}
