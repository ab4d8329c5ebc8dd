/*
 * Serializable, COM-visible record of a person other than the patient, reached by COM callers only
 * through IPersonneAutreQuePatientDetail. Each of its six members maps to a camelCase JSON member
 * of the same name. Every member is optional, so any member missing from the JSON stays null.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Personne autre que le patient.
    /// </summary>
    [Guid("B52DD6B1-D8D7-4D9A-9921-48C68DBBC8B4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "PersonneAutreQuePatientDetail")]
    public class PersonneAutreQuePatientDetail : IPersonneAutreQuePatientDetail
    {
        [DataMember(Name = "nom", IsRequired = false)]
        public string Nom { get; set; }

        [DataMember(Name = "prenom", IsRequired = false)]
        public string Prenom { get; set; }

        [DataMember(Name = "numeroIdentification", IsRequired = false)]
        public string NumeroIdentification { get; set; }

        /// <summary>
        /// Plain text only here, unlike PatientInscrit, whose sex may also arrive as an {id,
        /// description} object.
        /// </summary>
        [DataMember(Name = "sexe", IsRequired = false)]
        public string Sexe { get; set; }

        [DataMember(Name = "dateNaissance", IsRequired = false)]
        public string DateNaissance { get; set; }

        [DataMember(Name = "typePersonne", IsRequired = false)]
        public string TypePersonne { get; set; }
    }
}
