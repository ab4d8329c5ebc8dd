/*
 * Holds registration flags for validation. There are six plain booleans, which start as false, and
 * one nullable ProfessionnelPlus500Inscriptions. The nullable flag can also stay null, which the
 * plain flags cannot express, and StrProfessionnelPlus500Inscriptions reads and writes that same
 * value through ParseUtils for string-only callers.
 */
using DorleMex.Moneo.Client.Model.Interface.Validation;
using DorleMex.Moneo.Commun.Utils;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace DorleMex.Moneo.Client.Model.Validation
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E2E99393-EF6E-4710-AE87-DE07F60F27BA")]
    [ComVisible(true)]
    public class ContexteInscription : IContexteInscription
    {
        public bool EstConsidereInscrit { get; set; }
        public bool EstConsidereVulnerable { get; set; }
        public bool EstMemeGroupeMedecinFamille { get; set; }
        public bool EstProfessionnelGMF { get; set; }
        public bool EstPatientSansMedecinFamille { get; set; }
        public bool EstPatientSansMedecinFamilleAttribue { get; set; }
        public bool? ProfessionnelPlus500Inscriptions { get; set; }
        public string StrProfessionnelPlus500Inscriptions { get {return ParseUtils.ToString(ProfessionnelPlus500Inscriptions);} set {ProfessionnelPlus500Inscriptions = ParseUtils.ToNullableBool(value); } }
    }
}
