/*
 * Holds one clinician contribution row of an account statement as a data contract: the clinician
 * and the start and end years are required strings, and the amount is optional. Montant is int?,
 * so an absent amount deserializes as null, which stays distinct from a real zero.
 */
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte
{
    [DataContract(Name = "ECCotisationClinicien")]
    public class ECCotisationClinicien
    {
        /// <summary>
        /// Colonne 3
        /// </summary>
        [DataMember(Name = "clinicien", IsRequired = true)]
        public string Clinicien { get; set; }
        /// <summary>
        /// Colonne 4
        /// </summary>
        [DataMember(Name = "anneeDebutPeriode", IsRequired = true)]
        public string AnneeDebutPeriode { get; set; }
        /// <summary>
        /// Colonne 5
        /// </summary>
        [DataMember(Name = "anneeFinPeriode", IsRequired = true)]
        public string AnneeFinPeriode { get; set; }
        /// <summary>
        /// Colonne 6
        /// </summary>
        [DataMember(Name = "montant", IsRequired = false)]
        public int? Montant { get; set; }
    }
}
