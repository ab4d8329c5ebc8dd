/*
 * Holds the details of another professional on an invoice line as a COM-visible data contract:
 * request date and time, licence, names, territory, type and profession type, all kept as plain
 * strings. Each property maps to a camelCase data member, and none is required, so a member absent
 * from incoming data leaves its property null.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach the members only through the implemented
    /// interface, and the fixed Guid gives the class a stable identity for registration.
    /// </summary>
    [Guid("BABD9D8F-6044-43FB-8BB7-33F17B3AFBD3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "AutreProfessionnelLigneFacture")]
    public class AutreProfessionnelLigneFacture : Interfaces.IAutreProfessionnelLigneFacture
    {
        /// <summary>
        /// Date and time stay as strings, so no format is checked or parsed here.
        /// </summary>
        [DataMember (Name ="dateDemande", IsRequired = false)]
        public string DateDemande { get; set; }

        [DataMember(Name = "heureDemande", IsRequired = false)]
        public string HeureDemande { get; set; }

        [DataMember(Name = "licence", IsRequired = false)]
        public string Licence { get; set; }

        [DataMember(Name = "nom", IsRequired = false)]
        public string Nom { get; set; }

        [DataMember(Name = "prenom", IsRequired = false)]
        public string Prenom { get; set; }

        [DataMember(Name = "territoire", IsRequired = false)]
        public string Territoire { get; set; }

        [DataMember(Name = "type", IsRequired = false)]
        public string Type { get; set; }

        [DataMember(Name = "typeProfession", IsRequired = false)]
        public string TypeProfession { get; set; }


    }
}
