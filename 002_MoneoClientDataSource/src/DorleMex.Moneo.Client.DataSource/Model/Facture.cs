/*
 * Property bag for one invoice's fields, with no logic of its own. Date fields are nullable, so an
 * absent date stays null, while int fields such as TypeCompte and ValeurElementMesurable read 0
 * when never set.
 */
using System;

namespace DorleMex.Moneo.Client.DataSource.Model
{
    public class Facture
    {
        /// <summary>
        /// IdService is a plain int, so an unset value reads as 0 and cannot be told apart from a
        /// real 0.
        /// </summary>
        public int IdService { get; set; }

        public DateTime? DateInscription { get; set; }

        public string Licence { get; set; }

        public int TypeCompte { get; set; }

        public string NoCompte { get; set; }

        public string NAM { get; set; }

        public string Nom { get; set; }

        public string Prenom { get; set; }

        public DateTime? DateNaissance { get; set; }

        /// <summary>
        /// Sexe is an int here while Patient stores its Sexe as a string, so copying between the
        /// two needs a conversion.
        /// </summary>
        public int Sexe { get; set; }

        public string AdresseLigne1 { get; set; }

        public string AdresseLigne2 { get; set; }

        public string CodePostal { get; set; }

        public string NAS { get; set; }

        public string LicenceMedecinFamille { get; set; }

        public string NomMedecinFamille { get; set; }

        public string PrenomMedecinFamille { get; set; }

        public DateTime? DatePriseEffetPriseCharge { get; set; }

        public string TypeInscriptionPriseCharge { get; set; }

        public string CodeLieuSuiviPriseCharge { get; set; }

        public string DescLieuSuiviPriseCharge { get; set; }

        public string TypeLieuSuiviPriseCharge { get; set; }

        /// <summary>
        /// The three numbered code and start-date pairs are independent properties, so a code may
        /// be set while its matching date stays null.
        /// </summary>
        public string VulnerabiliteCode1 { get; set; }

        public DateTime? VulnerabiliteDateDebut1 { get; set; }

        public string VulnerabiliteCode2 { get; set; }

        public DateTime? VulnerabiliteDateDebut2 { get; set; }

        public string VulnerabiliteCode3 { get; set; }

        public DateTime? VulnerabiliteDateDebut3 { get; set; }

        public string LicenceReferenceProfessionnel { get; set; }

        public string CodeDiagnostic { get; set; }

        public string CodeLieuDispensation { get; set; }

        public string DescLieuDispensation { get; set; }

        public string TypeLieuDispensation { get; set; }

        public DateTime? DateEntree { get; set; }

        public DateTime? DateSortie { get; set; }
        public DateTime? DateEvenementCsst { get; set; }
        public DateTime? DateService { get; set; }

        public string CodeFacturation { get; set; }

        public int ValeurElementMesurable { get; set; }

        public string RoleProfessionnel { get; set; }

        public string NumeroAttestation { get; set; }

        public string NumeroDemande { get; set; }
    }
}
