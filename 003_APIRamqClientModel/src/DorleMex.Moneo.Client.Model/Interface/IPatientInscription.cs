/*
 * COM-visible contract for a patient's enrolment: family physician, group number, enrolment type
 * and dates, follow-up place, representant, category, delegated licence and an Inapte flag.
 * Vulnerability codes and particularities are child lists reached through Add, index getter and
 * count members.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("520FAECF-9755-4B8F-B554-A98BFA8B5548")]
    public interface IPatientInscription
    {
        Professionnel MedecinFamille { get; set; }

        string NumeroGmf { get; set; }

        string TypeInscriptionPriseCharge { get; set; }

        string StrDateDebutLieuSuiviPriseCharge { get; set; }

        string StrDatePriseEffetPriseCharge { get; set; }

        string StrDateFinPriseCharge { get; set; }

        LieuDispensation LieuSuiviPriseCharge { get; set; }

        Representant Representant { get; set; }

        string CategorieInscription { get; set; }

        string LicenceProfessionnelDelegue { get; set; }

        /// <summary>
        /// This is the only bool in the contract, and it has no string twin.
        /// </summary>
        bool Inapte { get; set; }

        void AddCodeVulnerabilite(CodeVulnerabilite item);
        void AddParticularite(Particularite item);
        int CodesVulnerabiliteCount { get; }
        CodeVulnerabilite GetCodeVulnerabiliteByIndex(Int32 index);
        Particularite GetParticulariteByIndex(Int32 index);
        int ParticularitesCount { get; }
    }
}
