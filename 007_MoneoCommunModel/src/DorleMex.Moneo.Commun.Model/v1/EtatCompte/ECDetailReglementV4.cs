using Newtonsoft.Json;




using System.Runtime.Serialization;




namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Résumé d'une demande de traitement ou facture du type déplacement exécutée par un professionnel pour un patient, au cours duquel la RAMQ a versé un montant à un professionnel. Inclut les montants considérés.

    /// </summary>

    [DataContract(Name = "ECDetailReglementV4")]

    public class ECDetailReglementV4

    {

        /// <summary>

        /// Montant versé par la RAMQ au titre ou en compensation de ce déplacement.

        /// </summary>

        [DataMember(Name = "montantPaye", IsRequired = true)]

        public int MontantPaye { get; set; }



        /// <summary>

        /// Nombre de kilomètres comptabilisés pour ce déplacement.

        /// </summary>

        [DataMember(Name = "nombreKilometrePayes", IsRequired = true)]

        public int NombreKilometrePayes { get; set; }



        /// <summary>

        /// Montant considéré par la RAMQ pour ce déplacement.

        /// </summary>

        [DataMember(Name = "montantConsidere", IsRequired = false)]

        public int MontantConsidere { get; set; }



        /// <summary>

        /// Nombre de kilomètres considérés pour ce déplacement.

        /// </summary>

        [DataMember(Name = "nombreKilometresConsideres", IsRequired = false)]

        public int NombreKilometresConsideres { get; set; }



        /// <summary>

        /// Montant précédemment considéré par la RAMQ pour ce déplacement. Inclut les prestations précédentes autres que les services spéciaux périphériques, les urgences et les suppléments au patient.

        /// </summary>

        [DataMember(Name = "montantConsidereAnterieurement", IsRequired = false)]

        public int MontantConsidereAnterieurement { get; set; }



        /// <summary>

        /// Nombre de kilomètres précédemment considérés pour ce déplacement.

        /// </summary>

        [DataMember(Name = "nombreKilometresConsidereAnterieurement", IsRequired = false)]

        public int NombreKilometresConsidereAnterieurement { get; set; }



        /// <summary>

        /// Si le paiement de cette prestation s'est fait en monnaie étrangère, à la date de service ou à la date d’exécution ou de signature, il s’agit du numéro de la journée de traitement utilisée par la banque émettrice pour le taux de change. Sinon, il s'agit du numéro de référence de la prestation ou de l'événement.

        /// </summary>

        [DataMember(Name = "reference", IsRequired = false)]

        public string Reference { get; set; }



        /// <summary>

        /// Référence à une demande de traitement ayant permis le calcul final du montant versé pour cette prestation. Cette référence lie deux demandes de traitement du type déplacement.

        /// </summary>

        [DataMember(Name = "referenceOccurenceTempsDeDeplacement", IsRequired = false)]

        public int ReferenceOccurenceTempsDeDeplacement { get; set; }

    }

}
