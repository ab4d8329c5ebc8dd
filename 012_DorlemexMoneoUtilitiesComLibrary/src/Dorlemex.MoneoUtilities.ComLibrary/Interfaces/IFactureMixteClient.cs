/*
 * Declares the COM-visible contract for a mixed client invoice. It holds client and external
 * identifiers, the professional and place records, the period dates, the mandatary and responsible
 * persons with their dates, and the category pair. Lines go in only through AddLigneMixteClient,
 * and no member here reads them back.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("A4ECB708-D3F5-4782-9EB4-C200998C607E")]
    public interface IFactureMixteClient
    {
        string IdClient { get; set; }
        string IdExterne { get; set; }
        ProfessionnelVacation Professionnel { get; set; }
        LieuDispensationVacationClient LieuDispensation { get; set; }
        string DateDebutPeriode { get; set; }
        string DateFinPeriode { get; set; }
        string Utilisateur { get; set; }
        string RenseignementComplementaire { get; set; }
        /// <summary>
        /// The minutes-worked total is a string, so any numeric parsing falls to the code that
        /// reads it.
        /// </summary>
        string StrTotalMinuteTravaillee { get; set; }
        string ConsiderationSpeciale { get; set; }
        Personnne Mandataire { get; set; }
        string DateDemande { get; set; }
        Personnne Responsable { get; set; }
        string DateApprobation { get; set; }
        string Categorie { get; set; }
        string SousCategorie { get; set; }
        void Clear();
        void AddLigneMixteClient(LigneMixteClient item);
        string DateHeureCreation { get; set; }
    }
}
