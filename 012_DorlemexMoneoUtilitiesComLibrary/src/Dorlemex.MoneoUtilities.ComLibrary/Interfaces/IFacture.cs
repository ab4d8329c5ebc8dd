/*
 * Exposes to COM a full invoice: ids and revision, the RAMQ invoice number as a long, account type
 * and number, dispensing place and activity sector, event and stay dates, patient and other-person
 * details, lines, diagnostics, context elements, admissibility status, amounts and messages.
 */
using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;


namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("2F9ECCCB-BACD-4C65-8805-6E37D3EE29F5")]
    [ComVisible(true)]
    public interface IFacture
    {
        int Id { get; set; }
        int IdRevision { get; set; }
        long NumeroFactureRamq { get; set; }
        int Source { get; set; }
        TypeCompteProfessionnel TypeCompteProfessionnel { get; set; }
        string StrNumeroCompteAdministratif { get; set; }
        LieuDispensation LieuDispensation { get; set; }
        SecteurActivite SecteurActivite { get; set; }
        string Emplacement { get; set; }
        /// <summary>
        /// Dates and hours here are strings, and date and hour are split into paired members such
        /// as DateDebutIntervention and HeureDebutIntervention.
        /// </summary>
        string DateEvenementCsst { get; set; }
        string DateEntree { get; set; }
        string DateSortie { get; set; }
        string DateDebutIntervention { get; set; }
        string HeureDebutIntervention { get; set; }
        string DateDebutMenstruation { get; set; }
        string DatePrevueAccouchement { get; set; }
        string DateDebutQuart { get; set; }
        string HeureDebutQuart { get; set; }
        /// <summary>
        /// The body mass index and both totals are strings, unlike the int amount in
        /// IECLigneFacturePaiement.
        /// </summary>
        string StrIndiceMasseCorporelle { get; set; }
        PatientDetail Patient { get; set; }
        PersonneAutreQuePatientDetail PersonneAutreQuePatient { get; set; }
        string SituationPatient { get; set; }
        /// <summary>
        /// The lines, diagnostics, context elements and messages are get-only arrays, and this
        /// interface declares no adder or indexed getter for them.
        /// </summary>
        LigneFacture[] LignesFacture { get; }
        Diagnostic[] Diagnostics { get; }
        ElementContexte[] ElementsContexte { get; }
        StatutRecevabiliteFacture StatutRecevabilite { get; set; }
        string StrMontantTotalPreliminaire { get; set; }
        string StrMontantTotalPaye { get; set; }
        MessageExplicatif[] MessagesExplicatifs { get; }
        string NumeroAutorisation { get; set; }
    }
}
