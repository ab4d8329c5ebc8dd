/*
 * Defines a COM-visible contract of read-write registration flags plus one string value.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface.Validation
{
    /// <summary>
    /// The fixed Guid keeps the COM interface identity stable, so changing it breaks COM clients
    /// already bound to the old one.
    /// </summary>
    [Guid("E2BB8661-104A-4B18-934F-25B8046853BA")]
    [ComVisible(true)]
    public interface IContexteInscription
    {
        bool EstConsidereInscrit { get; set; }
        bool EstConsidereVulnerable { get; set; }
        bool EstMemeGroupeMedecinFamille { get; set; }
        bool EstPatientSansMedecinFamille { get; set; }
        bool EstPatientSansMedecinFamilleAttribue { get; set; }
        bool EstProfessionnelGMF { get; set; }
        string StrProfessionnelPlus500Inscriptions { get; set; }
    }
}
