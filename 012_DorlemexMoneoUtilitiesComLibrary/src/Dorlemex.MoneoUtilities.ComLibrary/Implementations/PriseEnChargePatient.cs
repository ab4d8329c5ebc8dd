/*
 * Abstract base, hidden from COM, that holds the enrolment data shared by presences and patients.
 * It covers the representative, the family doctor, the effective date and type of enrolment, the
 * follow-up place, and two further identifying numbers. It has no logic of its own. DataContract
 * serialization fills each optional member from its camelCase JSON name and leaves it null when
 * that member is absent.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Prise en charge (inscription) du patient : représentant, médecin de famille et lieu de suivi.
    /// Commune à PresenceInscription et aux patients (Patient, PatientDetail, PatientEdition).
    /// </summary>
    [ComVisible(false)]
    [DataContract(Name = "PriseEnChargePatient")]
    public abstract class PriseEnChargePatient
    {
        /// <summary>
        /// Identifies the representative; the name, first name and title that follow describe the
        /// same person and are not checked against it.
        /// </summary>
        [DataMember(Name = "namRepresentant", IsRequired = false)]
        public string NamRepresentant { get; set; }

        [DataMember(Name = "nomRepresentant", IsRequired = false)]
        public string NomRepresentant { get; set; }

        [DataMember(Name = "prenomRepresentant", IsRequired = false)]
        public string PrenomRepresentant { get; set; }

        [DataMember(Name = "titreRepresentant", IsRequired = false)]
        public string TitreRepresentant { get; set; }

        [DataMember(Name = "licenceMedecinFamille", IsRequired = false)]
        public string LicenceMedecinFamille { get; set; }

        [DataMember(Name = "nomMedecinFamille", IsRequired = false)]
        public string NomMedecinFamille { get; set; }

        [DataMember(Name = "prenomMedecinFamille", IsRequired = false)]
        public string PrenomMedecinFamille { get; set; }

        /// <summary>
        /// Dates are kept as the strings received and not parsed, so any format check is up to the
        /// code that reads them.
        /// </summary>
        [DataMember(Name = "datePriseEffetPriseCharge", IsRequired = false)]
        public string DatePriseEffetPriseCharge { get; set; }

        [DataMember(Name = "typeInscriptionPriseCharge", IsRequired = false)]
        public string TypeInscriptionPriseCharge { get; set; }

        /// <summary>
        /// The follow-up place is spread over five separate optional strings (code, description,
        /// type, id, start date). Nothing here keeps them consistent with one another.
        /// </summary>
        [DataMember(Name = "codeLieuSuiviPriseCharge", IsRequired = false)]
        public string CodeLieuSuiviPriseCharge { get; set; }

        [DataMember(Name = "descLieuSuiviPriseCharge", IsRequired = false)]
        public string DescLieuSuiviPriseCharge { get; set; }

        [DataMember(Name = "typeLieuSuiviPriseCharge", IsRequired = false)]
        public string TypeLieuSuiviPriseCharge { get; set; }

        [DataMember(Name = "idLieuSuiviPriseCharge", IsRequired = false)]
        public string IdLieuSuiviPriseCharge { get; set; }

        [DataMember(Name = "dateDebutLieuSuiviPriseCharge", IsRequired = false)]
        public string DateDebutLieuSuiviPriseCharge { get; set; }

        [DataMember(Name = "numeroGmf", IsRequired = false)]
        public string NumeroGmf { get; set; }

        [DataMember(Name = "licenceProfessionnelDelegue", IsRequired = false)]
        public string LicenceProfessionnelDelegue { get; set; }
    }
}
