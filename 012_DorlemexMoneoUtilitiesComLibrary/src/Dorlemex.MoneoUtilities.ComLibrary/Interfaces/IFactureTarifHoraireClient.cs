/*
 * Declares the COM-visible contract for an hourly-rate client invoice, with the same header
 * members as the mixed invoice contract: identifiers, professional, place, period dates, mandatary
 * and responsible persons, approval date and category. Lines are appended through
 * AddLigneTarifHoraireClient, and no member reads them back.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("2912B111-C388-4939-B8BB-FC5017834B52")]
    public interface IFactureTarifHoraireClient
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
        /// The minutes-worked total is held as a string, not a number.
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
        void AddLigneTarifHoraireClient(LigneTarifHoraireClient item);
        string DateHeureCreation { get; set; }
    }
}
