using System.Runtime.Serialization;

using Newtonsoft.Json;



namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Montants forfaitaires rattachés à une rémunération.

    /// </summary>

    [DataContract(Name = "ECDetailReglementF2")]

    public class ECDetailReglementF2

    {

        /// <summary>

        /// Libellé du montant forfaitaire incorporé au montant versé pour une rémunération donnée. La décision de le considérer se fait en fonction des critères d'admissibilité établis.

        /// </summary>

        [DataMember(Name = "libelleDuForfaitaire", IsRequired = true)]

        public string LibelleDuForfaitaire { get; set; }



        /// <summary>

        /// Taux du montant forfaitaire.

        /// </summary>

        [DataMember(Name = "taux", IsRequired = true)]

        public int Taux { get; set; }



        /// <summary>

        /// Montant versé au professionnel incluant ce montant forfaitaire, lorsque considéré.

        /// </summary>

        [DataMember(Name = "montantPaye", IsRequired = true)]

        public int MontantPaye { get; set; }

    }

}
