using System.Runtime.Serialization;

using Newtonsoft.Json;



namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Montant cumulatif de la cotisation de cette fédération à cette date.

    /// </summary>

    [DataContract(Name = "ECMontantCumulatifCotisationFederation")]

    public class ECMontantCumulatifCotisationFederation

    {

        /// <summary>

        /// Nom abrégé de la fédération.

        /// </summary>

        [DataMember(Name = "nomFederation", IsRequired = false)]

        public string NomFederation { get; set; }



        /// <summary>

        /// Montant cumulatif de la cotisation de cette fédération.

        /// </summary>

        [DataMember(Name = "montant", IsRequired = false)]

        public int Montant { get; set; }

    }

}
