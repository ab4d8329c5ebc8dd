/*
 * Holds one claim record for COM clients: identifiers, the professional, the patient, the place of
 * service, a set of optional dates, admissibility data and five child lists. Each nullable date or
 * number has a Str twin that reads and writes the same stored value through DateUtils or
 * ParseUtils, so string-only callers and typed callers see the same data. The five lists start
 * empty and are reached through Add, GetByIndex and Count members, which take and return only an
 * element or an int instead of the generic List that COM cannot expose.
 */
using DorleMex.Moneo.Client.Model.Interface;
using DorleMex.Moneo.Commun.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    /// <summary>
    /// ClassInterfaceType.None gives COM clients only the members declared on IFacture, and the
    /// fixed Guid keeps the class identity the same across builds so registered clients keep
    /// binding.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2D5FE8F2-7763-4A56-BADF-000A7620E12F")]
    [ComVisible(true)]
    public class Facture : IFacture
    {
        public string IdExterne { get; set; }
        public string IdClient { get; set; }

        public Professionnel Professionnel { get; set; }

        public Patient Patient { get; set; }
        public string SituationPatient { get; set; }

        public LieuDispensation LieuDispensation { get; set; }
        public string NumeroBureauLieuDispensation { get; set; }

        public DateTime? DateEvenementCsst { get; set; }
        /// <summary>
        /// There is no separate string state: setting StrDateEvenementCsst replaces
        /// DateEvenementCsst with the converted value, and reading it formats the current
        /// DateEvenementCsst. The other Str date properties below follow the same pattern, each
        /// with its own date.
        /// </summary>
        public string StrDateEvenementCsst { get { return DateUtils.ToDateString(DateEvenementCsst); } set { DateEvenementCsst = DateUtils.ToNullableDateTime(value); } }
        public DateTime? DateEntree { get; set; }
        public string StrDateEntree { get { return DateUtils.ToDateString(DateEntree); } set { DateEntree = DateUtils.ToNullableDateTime(value); } }
        public DateTime? DateSortie { get; set; }
        public string StrDateSortie { get { return DateUtils.ToDateString(DateSortie); } set { DateSortie = DateUtils.ToNullableDateTime(value); } }
        public DateTime? DateDebutMenstruation  { get; set; }
        public string StrDateDebutMenstruation { get { return DateUtils.ToDateString(DateDebutMenstruation); } set { DateDebutMenstruation = DateUtils.ToNullableDateTime(value); } }
        public DateTime? DatePrevueAccouchement { get; set; }
        public string StrDatePrevueAccouchement { get { return DateUtils.ToDateString(DatePrevueAccouchement); } set { DatePrevueAccouchement = DateUtils.ToNullableDateTime(value); } }
        public DateTime? DateDebutIntervention { get; set; }
        public string StrDateDebutIntervention { get { return DateUtils.ToDateString(DateDebutIntervention); } set { DateDebutIntervention = DateUtils.ToNullableDateTime(value); } }
        /// <summary>
        /// The hour is stored as a plain string apart from DateDebutIntervention, and nothing in
        /// this class combines or checks the two.
        /// </summary>
        public string HeureDebutIntervention { get; set; }
        public DateTime? DateDebutQuart { get; set; }
        public string StrDateDebutQuart { get { return DateUtils.ToDateString(DateDebutQuart); } set { DateDebutQuart = DateUtils.ToNullableDateTime(value); } }
        public string HeureDebutQuart { get; set; }
        public DateTime? DateChirurgie { get; set; }
        public string StrDateChirurgie { get { return DateUtils.ToDateString(DateChirurgie); } set { DateChirurgie = DateUtils.ToNullableDateTime(value); } }
        public int? IndiceMasseCorporelle { get; set; }
        /// <summary>
        /// This works like the date twins but converts through ParseUtils, and the converted result
        /// is stored in the nullable int.
        /// </summary>
        public string StrIndiceMasseCorporelle { get { return ParseUtils.ToString(IndiceMasseCorporelle); } set { IndiceMasseCorporelle = ParseUtils.ToNullableInt(value); } }

        public FactureRecevabilite Recevabilite { get; set; }

        public string NumeroAutorisation { get; set; }
        /// <summary>
        /// The lists are created empty so Add works on a new object. If a setter replaces a list
        /// with null, GetByIndex still returns the default and Count still returns 0 through the ?.
        /// guards, but Add needs the list to be non-null.
        /// </summary>
        public List<FactureLigne> LignesFacture { get; set; } = new List<FactureLigne>();
        public List<Diagnostic> Diagnostics { get; set; } = new List<Diagnostic>();
        public List<PatientSupplementaire> PatientsSupplementaires { get; set; } = new List<PatientSupplementaire>();
        public List<PersonneAutreQuePatient> PersonnesAutreQuePatient { get; set; } = new List<PersonneAutreQuePatient>();
        public List<ElementContexte> ElementsContextes { get; set; } = new List<ElementContexte>();

        public void AddFactureLigne(FactureLigne item)
        {
            // The item is appended with no check for null or duplicates, so the order of Add calls
            // sets the index that GetLigneFactureByIndex later uses.
            LignesFacture.Add(item);
        }
        public FactureLigne GetLigneFactureByIndex(int index)
        {
            // ElementAtOrDefault returns the element type's default instead of throwing, so index
            // 5 on a three-line list, or index -1, yields the default, as does a null list.
            return LignesFacture?.ElementAtOrDefault(index);
        }
        public int LignesFactureCount{
            get
            {
                // A null list counts as 0, so a COM loop from 0 to Count-1 runs no iterations.
                return LignesFacture?.Count ?? 0;
            }
        }
        public void AddDiagnostic(Diagnostic item)
        {
            Diagnostics.Add(item);
        }
        public Diagnostic GetDiagnosticByIndex(int index)
        {
            return Diagnostics?.ElementAtOrDefault(index);
        }
        public int DiagnosticsCount{
            get
            {
                return Diagnostics?.Count ?? 0;
            }
        }
        public void AddPatientSupplementaire(PatientSupplementaire item)
        {
            PatientsSupplementaires.Add(item);
        }
        public PatientSupplementaire GetPatientSupplementaireByIndex(int index)
        {
            return PatientsSupplementaires?.ElementAtOrDefault(index);
        }
        public int PatientsSupplementairesCount{
            get
            {
                return PatientsSupplementaires?.Count ?? 0;
            }
        }
        public void AddPersonnesAutreQuePatient(PersonneAutreQuePatient item)
        {
            PersonnesAutreQuePatient.Add(item);
        }
        public PersonneAutreQuePatient GetPersonneAutreQuePatientByIndex(int index)
        {
            return PersonnesAutreQuePatient?.ElementAtOrDefault(index);
        }
        public int PersonneAutreQuePatientCount{
            get
            {
                return PersonnesAutreQuePatient?.Count ?? 0;
            }
        }
        public void AddElementContexte(ElementContexte item)
        {
            ElementsContextes.Add(item);
        }
        public ElementContexte GetElementContexteByIndex(int index)
        {
            return ElementsContextes?.ElementAtOrDefault(index);
        }
        public int ElementsContextesCount{
            get
            {
                return ElementsContextes?.Count ?? 0;
            }
        }
    }
}
