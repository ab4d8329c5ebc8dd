using Newtonsoft.Json;




using System.Runtime.Serialization;




namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Résumé d'une facture du type redressement exécutée par un professionnel pour un patient, au cours duquel la RAMQ a versé un montant à un professionnel. Inclut les montants considérés.

    /// </summary>

    [DataContract(Name = "ECDetailReglementR3")]

    public class ECDetailReglementR3

    {

        /// <summary>

        /// Date de paiement de cette transaction.

        /// </summary>

        [DataMember(Name = "date", IsRequired = true)]

        public string Date { get; set; }



        /// <summary>

        /// Montant versé par la RAMQ au titre ou en compensation de ce service.

        /// </summary>

        [DataMember(Name = "montantPaye", IsRequired = true)]

        public int MontantPaye { get; set; }



        /// <summary>

        /// Montant considéré par la RAMQ pour ce service.

        /// </summary>

        [DataMember(Name = "montantConsidere", IsRequired = false)]

        public int MontantConsidere { get; set; }



        /// <summary>

        /// Montant précédemment considéré par la RAMQ pour ce service.

        /// </summary>

        [DataMember(Name = "montantConsidereAnterieurement", IsRequired = false)]

        public int MontantConsidereAnterieurement { get; set; }



        /// <summary>

        /// Si le paiement de cette prestation s'est fait en monnaie étrangère, à la date de service ou à la date d’exécution ou de signature, il s’agit du numéro de la journée de traitement utilisée par la banque émettrice pour le taux de change. Sinon, il s'agit du numéro de référence de la prestation ou de l'événement.

        /// </summary>

        [DataMember(Name = "reference", IsRequired = false)]

        public string Reference { get; set; }

    }

}
