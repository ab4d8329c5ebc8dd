/*
 * COM-visible contract for an invoice: external and client ids, the professional, patient and
 * place of dispensation, a set of dates and hours held as strings, an admissibility object and an
 * authorization number. Five child lists (invoice lines, diagnostics, extra patients, persons
 * other than the patient and context elements) are each exposed as an Add method, an index getter
 * and a count. A COM caller fills and walks these lists through those members, because the
 * interface exposes no collection type.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("5448EE7D-462F-4103-A36D-5B8A0A6B573A")]
    public interface IFacture
    {
        string IdExterne { get; set; }

        string IdClient { get; set; }

        Professionnel Professionnel { get; set; }

        Patient Patient { get; set; }

        string SituationPatient { get; set; }

        LieuDispensation LieuDispensation { get; set; }

        string NumeroBureauLieuDispensation { get; set; }

        /// <summary>
        /// Dates use Str-prefixed string properties, while hours have no prefix. Both travel as
        /// text.
        /// </summary>
        string StrDateEvenementCsst { get; set; }

        string StrDateEntree { get; set; }

        string StrDateSortie { get; set; }

        string StrDateDebutMenstruation { get; set; }

        string StrDatePrevueAccouchement { get; set; }

        string StrDateDebutIntervention { get; set; }

        string HeureDebutIntervention { get; set; }

        string StrDateDebutQuart { get; set; }

        string HeureDebutQuart { get; set; }

        string StrDateChirurgie { get; set; }

        string StrIndiceMasseCorporelle { get; set; }

        FactureRecevabilite Recevabilite { get; set; }

        string NumeroAutorisation { get; set; }

        void AddFactureLigne(FactureLigne item);
        FactureLigne GetLigneFactureByIndex(Int32 index);
        int LignesFactureCount { get; }
        void AddDiagnostic(Diagnostic item);
        Diagnostic GetDiagnosticByIndex(Int32 index);
        int DiagnosticsCount { get; }
        void AddPatientSupplementaire(PatientSupplementaire item);
        PatientSupplementaire GetPatientSupplementaireByIndex(Int32 index);
        int PatientsSupplementairesCount { get; }
        void AddPersonnesAutreQuePatient(PersonneAutreQuePatient item);
        PersonneAutreQuePatient GetPersonneAutreQuePatientByIndex(Int32 index);
        /// <summary>
        /// This count name is singular, unlike the other counts here. Callers must use
        /// PersonneAutreQuePatientCount exactly.
        /// </summary>
        int PersonneAutreQuePatientCount { get; }
        void AddElementContexte(ElementContexte item);
        ElementContexte GetElementContexteByIndex(Int32 index);
        int ElementsContextesCount { get; }
    }
}
