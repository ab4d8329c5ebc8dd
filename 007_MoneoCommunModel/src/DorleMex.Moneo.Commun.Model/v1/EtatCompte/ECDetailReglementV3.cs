using Newtonsoft.Json;




using System.Runtime.Serialization;




namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Résumé d'une demande de traitement ou facture du type occurrence de transport exécutée par un professionnel pour un patient, au cours duquel la RAMQ a versé un montant à un professionnel. Inclut les montants considérés.

    /// </summary>

    [DataContract(Name = "ECDetailReglementV3")]

    public class ECDetailReglementV3

    {

        /// <summary>

        /// Montant versé par la RAMQ au titre ou en compensation de cette occurrence de transport.

        /// </summary>

        [DataMember(Name = "montantPaye", IsRequired = true)]

        public int MontantPaye { get; set; }



        /// <summary>

        /// Nombre comptabilisé pour cette occurrence de transport

        /// </summary>

        [DataMember(Name = "nombreHeuresPayees", IsRequired = true)]

        public int NombreHeuresPayees { get; set; }



        /// <summary>

        /// Montant considéré par la RAMQ pour cette occurrence de transport.

        /// </summary>

        [DataMember(Name = "montantConsidere", IsRequired = false)]

        public int MontantConsidere { get; set; }



        /// <summary>

        /// Nombre considéré pour cette occurrence de transport.

        /// </summary>

        [DataMember(Name = "nombreHeuresConsiderees", IsRequired = false)]

        public int NombreHeuresConsiderees { get; set; }



        /// <summary>

        /// Montant précédemment considéré par la RAMQ pour cette occurrence de transport. Inclut les prestations précédentes autres que les services spéciaux périphériques, les urgences et les suppléments au patient.

        /// </summary>

        [DataMember(Name = "montantConsidereAnterieurement", IsRequired = false)]

        public int MontantConsidereAnterieurement { get; set; }



        /// <summary>

        /// Nombre précédemment considéré pour cette occurrence de transport.

        /// </summary>

        [DataMember(Name = "nombreHeuresConsidereAnterieurement", IsRequired = false)]

        public int NombreHeuresConsidereAnterieurement { get; set; }



        /// <summary>

        /// Si le paiement de cette prestation s'est fait en monnaie étrangère, à la date de service ou à la date d’exécution ou de signature, il s’agit du numéro de la journée de traitement utilisée par la banque émettrice pour le taux de change. Sinon, il s'agit du numéro de référence de la prestation ou de l'événement.

        /// </summary>

        [DataMember(Name = "reference", IsRequired = false)]

        public string Reference { get; set; }

    }

}
