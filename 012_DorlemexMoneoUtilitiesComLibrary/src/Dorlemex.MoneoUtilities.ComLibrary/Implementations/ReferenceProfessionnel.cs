/*
 * Holds a referring professional's data together with the date and time of the request. Every
 * member is an optional string, so missing fields come back null. The date and time stay as
 * unparsed text, and any parsing is left to the caller.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("015876C8-20EF-4264-AD93-4C78053FECB2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ReferenceProfessionnel")]
    public class ReferenceProfessionnel : IReferenceProfessionnel
    {
        [DataMember(Name = "dateDemande", IsRequired = false)]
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
        [DataMember(Name = "typeProfession", IsRequired = false)]
        public string TypeProfession { get; set; }
        [DataMember(Name = "type", IsRequired = false)]
        public string Type { get; set; }
    }
}
