using System.Runtime.Serialization;

using Newtonsoft.Json;



namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Montant net payé à un professionnel dont l’unique mode de paiement permis pour cette transaction.

    /// </summary>

    [DataContract(Name = "ECMontantNet")]

    public class ECMontantNet

    {

        /// <summary>

        /// Montant payé au professionnel avant le prélèvement pour cession de revenus.

        /// </summary>

        [DataMember(Name = "montant", IsRequired = true)]

        public int Montant { get; set; }



        /// <summary>

        /// Numéro attribué au chèque, au crédit enregistré dans le compte facture ou à la transaction électronique.

        /// </summary>

        [DataMember(Name = "numero", IsRequired = true)]

        public int Numero { get; set; }



        /// <summary>

        /// Mode de paiement utilisé pour ce montant net.

        /// </summary>

        [DataMember(Name = "modePaiement", IsRequired = true)]

        public string ModePaiement { get; set; }

    }

}
