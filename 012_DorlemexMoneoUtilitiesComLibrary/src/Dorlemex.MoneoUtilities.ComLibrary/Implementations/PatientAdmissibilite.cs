/*
 * Carries a code and its description, identity fields, a status, a verification date and a message
 * as a flat data contract exposed to COM. Every member is an optional string, so a key missing
 * from the input leaves its property null. Dates and sex are kept as raw text, and nothing here
 * parses or validates them.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("24FD48B8-1D66-42DD-97D2-1C58EA57301D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "PatientAdmissibilite")]
    public class PatientAdmissibilite : Interfaces.IPatientAdmissibilite
    {
        [DataMember(Name = "code", IsRequired = false)]
        public string Code { get; set; }

        [DataMember(Name = "descriptionCode", IsRequired = false)]
        public string DescriptionCode { get; set; }

        [DataMember(Name = "nom", IsRequired = false)]
        public string Nom { get; set; }

        [DataMember(Name = "prenom", IsRequired = false)]
        public string Prenom { get; set; }

        [DataMember(Name = "sexe", IsRequired = false)]
        public string Sexe { get; set; }

        [DataMember(Name = "dateNaissance", IsRequired = false)]
        public string DateNaissance { get; set; }

        [DataMember(Name = "statutAdmissibilite", IsRequired = false)]
        public string StatutAdmissibilite { get; set; }

        [DataMember(Name = "dateVerification", IsRequired = false)]
        public string DateVerification { get; set; }

        [DataMember(Name = "messageInadmissibilite", IsRequired = false)]
        public string MessageInadmissibilite { get; set; }
    }
}
