/*
 * Holds one invoice as a COM-visible data object and serializes it through a data contract. COM
 * callers set scalar fields directly. They can pass the numeric fields as text through the Str
 * properties, which parse into the nullable values that are actually serialized. Repeated items
 * (diagnostics, context elements, invoice lines, extra patients, other persons) are appended
 * through the Add methods into private lists. They are exposed as arrays only when non-empty and
 * as null otherwise. Clear empties those lists and Patient so the object can be refilled, but it
 * leaves the scalar fields as they were.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach members only through IFactureClient, and the
    /// fixed Guid keeps the class identity stable across registrations.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("213913B9-A259-40F2-A29A-0003FB21EFB5")]
    [ComVisible(true)]
    [DataContract(Name = "FactureClient")]
    public class FactureClient : IFactureClient
    {
        #region membres data

        /// <summary>
        /// IsRequired marks this member as mandatory when the contract is read back, as for
        /// TypeCompteProfessionnel and LieuDispensation below.
        /// </summary>
        [DataMember(Name = "idClient", IsRequired = true)]
        public string IdClient { get; set; }

        [DataMember(Name = "idExterne", IsRequired = false)]
        public string IdExterne { get; set; }

        [DataMember(Name = "idExternePresence", IsRequired = false)]
        public string IdExternePresence { get; set; }

        [DataMember(Name = "licenceProfessionnel", IsRequired = false)]
        public string LicenceProfessionnel { get; set; }

        [DataMember(Name = "typeCompteProfessionnel", IsRequired = true)]
        public string TypeCompteProfessionnel { get; set; }

        /// <summary>
        /// This has no DataMember, so it is a text view over NumeroFactureRamq and is never
        /// serialized itself. Reading a null number gives an empty string rather than null.
        /// </summary>
        public string StrNumeroFactureRamq
        {
            get
            {
                if (NumeroFactureRamq != null)
                    return NumeroFactureRamq.ToString();
                else return string.Empty;
            }
            set
            {
                long d;
                // Any text that does not parse as a long clears the number instead of throwing:
                // "123" stores 123, while "", "abc" or "1,000" store null.
                if (long.TryParse(value, out d))
                    NumeroFactureRamq = d;
                else
                    NumeroFactureRamq = null;
            }
        }

        /// <summary>
        /// This nullable field is what gets serialized; it is left out as null whenever the string
        /// setter could not parse its input.
        /// </summary>
        [DataMember(Name = "numeroFactureRamq", IsRequired = false)]
        public long? NumeroFactureRamq { get; set; }

        /// <summary>
        /// The pattern is the same as StrNumeroFactureRamq but with int range, so "3000000000"
        /// overflows, fails to parse, and stores null.
        /// </summary>
        public string StrNumeroCompteAdministratif
        {
            get
            {
                if (NumeroCompteAdministratif != null)
                    return NumeroCompteAdministratif.ToString();
                else return string.Empty;
            }
            set
            {
                int d;
                if (int.TryParse(value, out d))
                    NumeroCompteAdministratif = d;
                else
                    NumeroCompteAdministratif = null;
            }
        }

        [DataMember(Name = "numeroCompteAdministratif", IsRequired = false)]
        public int? NumeroCompteAdministratif { get; set; }

        [DataMember(Name = "numeroAutorisation", IsRequired = false)]
        public string NumeroAutorisation { get; set; }

        [DataMember(Name = "lieuDispensation", IsRequired = true)]
        public LieuDispensationAjout LieuDispensation { get; set; }

        [DataMember(Name = "emplacement", IsRequired = false)]
        public string Emplacement { get; set; }

        [DataMember(Name = "numeroBureauLieuDispensation", IsRequired = false)]
        public string NumeroBureauLieuDispensation { get; set; }

        [DataMember(Name = "secteurActivite", IsRequired = false)]
        public SecteurActivite SecteurActivite { get; set; }

        [DataMember(Name = "codePrecisionLieu", IsRequired = false)]
        public string CodePrecisionLieu { get; set; }

        [DataMember(Name = "codePrecisionSecteur", IsRequired = false)]
        public string CodePrecisionSecteur { get; set; }

        [DataMember(Name = "codePostalLieuDispensation", IsRequired = false)]
        public string CodePostalLieuDispensation { get; set; }

        [DataMember(Name = "patient", IsRequired = false)]
        public PatientEdition Patient { get; set; }

        /// <summary>
        /// The getter copies the backing list into a new array on each read, so changing the
        /// returned array does not touch the stored items. An empty list yields null rather than an
        /// empty array.
        /// </summary>
        [DataMember(Name = "personnesAutreQuePatient", IsRequired = false)]
        public PersonneAutreQuePatientDetail[] PersonnesAutreQuePatient
        {
            get
            {
                if (_personnesAutreQuePatientDetail.Count > 0)
                    return _personnesAutreQuePatientDetail.ToArray();
                else
                    return null;
            }
        }

        [DataMember(Name = "situationPatient", IsRequired = false)]
        public string SituationPatient { get; set; }

        [DataMember(Name = "dateEntree", IsRequired = false)]
        public string DateEntree { get; set; }

        [DataMember(Name = "dateSortie", IsRequired = false)]
        public string DateSortie { get; set; }

        [DataMember(Name = "dateEvenementCsst", IsRequired = false)]
        public string DateEvenementCsst { get; set; }

        [DataMember(Name = "datePrevueAccouchement", IsRequired = false)]
        public string DatePrevueAccouchement { get; set; }

        [DataMember(Name = "dateDebutMenstruation", IsRequired = false)]
        public string DateDebutMenstruation { get; set; }

        [DataMember(Name = "dateDebutIntervention", IsRequired = false)]
        public string DateDebutIntervention { get; set; }

        [DataMember(Name = "heureDebutIntervention", IsRequired = false)]
        public string HeureDebutIntervention { get; set; }

        [DataMember(Name = "dateDebutQuart", IsRequired = false)]
        public string DateDebutQuart { get; set; }

        [DataMember(Name = "heureDebutQuart", IsRequired = false)]
        public string HeureDebutQuart { get; set; }

        [DataMember(Name = "dateChirurgie", IsRequired = false)]
        public string DateChirurgie { get; set; }

        /// <summary>
        /// Both directions use the invariant culture, so "23.5" round-trips as 23.5 whatever the
        /// machine's regional settings are. NumberStyles.Number also accepts a leading sign and
        /// surrounding whitespace.
        /// </summary>
        public string StrIndiceMasseCorporelle
        {
            get
            {
                // Invariant formatting writes a period as the decimal separator, which matches
                // what the setter expects.
                if (IndiceMasseCorporelle != null)
                    return IndiceMasseCorporelle.Value.ToString(CultureInfo.InvariantCulture);
                else return string.Empty;
            }
            set
            {
                decimal d;
                if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                    IndiceMasseCorporelle = d;
                else
                    IndiceMasseCorporelle = null;
            }
        }

        [DataMember(Name = "indiceMasseCorporelle", IsRequired = false)]
        public decimal? IndiceMasseCorporelle { get; set; }

        [DataMember(Name = "categorie", IsRequired = false)]
        public string Categorie { get; set; }

        [DataMember(Name = "sousCategorie", IsRequired = false)]
        public string SousCategorie { get; set; }

        [DataMember(Name = "utilisateur", IsRequired = false)]
        public string Utilisateur { get; set; }

        /// <summary>
        /// This follows the same copy-or-null rule as PersonnesAutreQuePatient; it reflects
        /// AddDiagnostic calls made since the last Clear.
        /// </summary>
        [DataMember(Name = "diagnostics", IsRequired = false)]
        public Diagnostic[] Diagnostics
        {
            get
            {
                if (_diagnostics.Count > 0)
                    return _diagnostics.ToArray();
                else
                    return null;
            }
        }

        [DataMember(Name = "elementsContexte", IsRequired = false)]
        public ElementContexte[] ElementsContexte
        {
            get
            {
                if (_elementsContexte.Count > 0)
                    return _elementsContexte.ToArray();
                else
                    return null;
            }
        }

        /// <summary>
        /// The getter returns null until AddLigneFacture has been called at least once after
        /// construction or Clear.
        /// </summary>
        [DataMember(Name = "lignesFacture", IsRequired = true)]
        public LigneFactureClient[] LignesFacture
        {
            get
            {
                if (_lignesFacture.Count > 0)
                    return _lignesFacture.ToArray();
                else
                    return null;
            }
        }

        /// <summary>
        /// The backing lists are created inline and never reassigned, so the getters and Add
        /// methods can use them without null checks.
        /// </summary>
        List<LigneFactureClient> _lignesFacture = new List<LigneFactureClient>();

        List<Diagnostic> _diagnostics = new List<Diagnostic>();

        List<ElementContexte> _elementsContexte = new List<ElementContexte>();

        [DataMember(Name = "patientsSupplementaires", IsRequired = false)]
        public PatientSupplementaire[] PatientsSupplementaires
        {
            get
            {
                if (_patientsSupplementaires.Count > 0)
                    return _patientsSupplementaires.ToArray();
                else
                    return null;
            }
        }

        /// <summary>
        /// Like the other lists, this one is only filled by its Add method and emptied by Clear.
        /// </summary>
        List<PatientSupplementaire> _patientsSupplementaires = new List<PatientSupplementaire>();
        List<PersonneAutreQuePatientDetail> _personnesAutreQuePatientDetail = new List<PersonneAutreQuePatientDetail>();
        #endregion membres data

        #region data methods

        /// <summary>
        /// Each Add method appends without null or duplicate checks, so the exposed array keeps the
        /// order and count of the calls.
        /// </summary>
        public void AddDiagnostic(Diagnostic item)
        {
            _diagnostics.Add(item);
        }

        public void AddElementContexte(ElementContexte item)
        {
            _elementsContexte.Add(item);
        }

        public void AddLigneFacture(LigneFactureClient item)
        {
            _lignesFacture.Add(item);
        }

        public void AddPatientSupplementaire(PatientSupplementaire item)
        {
            _patientsSupplementaires.Add(item);
        }

        public void AddPersonneAutreQuePatientDetail(PersonneAutreQuePatientDetail item)
        {
            _personnesAutreQuePatientDetail.Add(item);
        }

        /// <summary>
        /// Clear resets the five collections and Patient only. Identifiers, dates, numbers and
        /// other scalar properties keep their previous values, so callers reusing the object for
        /// another invoice must overwrite them.
        /// </summary>
        public void Clear()
        {
            _lignesFacture.Clear();
            _diagnostics.Clear();
            _elementsContexte.Clear();
            _patientsSupplementaires.Clear();
            _personnesAutreQuePatientDetail.Clear();
            // Patient is reset here because it is the one single-object child member; the other
            // nested members such as LieuDispensation and SecteurActivite are left untouched.
            this.Patient = null;
        }
        #endregion data methods
    }
}
