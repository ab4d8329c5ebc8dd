/*
 * Holds one federation contribution row of an account statement, made of a required name and a
 * required whole-number amount. A payload missing either member fails DataContractSerializer
 * deserialization instead of falling back to a default.
 */
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte
{
    [DataContract(Name = "ECCotisationFederation")]
    public class ECCotisationFederation
    {
        /// <summary>
        /// Colonne 3
        /// </summary>
        [DataMember(Name = "nomFederation", IsRequired = true)]
        public string NomFederation { get; set; }
        /// <summary>
        /// Colonne 4
        /// </summary>
        [DataMember(Name = "montant", IsRequired = true)]
        public int Montant { get; set; }
    }
}
