using System.Runtime.Serialization;

using Newtonsoft.Json;



namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Résumé d’une demande de traitement ou facture exécutée par un professionnel pour un patient, visant un service dispensé selon le code nature de service et l’emploi du temps (ex. : actes cliniques vs supplément au patient), au cours duquel la RAMQ a versé un montant à un professionnel. Inclut les montants considérés.

    /// </summary>

    [DataContract(Name = "ECDetailReglementV2")]

    public class ECDetailReglementV2

    {

        /// <summary>

        /// Code de la nature de service rendu.

        /// </summary>

        [DataMember(Name = "codeNatureService", IsRequired = true)]

        public string CodeNatureService { get; set; }



        /// <summary>

        /// Libellé du code de la nature de service.

        /// </summary>

        [DataMember(Name = "libelleCodeNatureService", IsRequired = true)]

        public string LibelleCodeNatureService { get; set; }



        /// <summary>

        /// Code de l'emploi du temps.

        /// </summary>

        [DataMember(Name = "codeEmploiDuTemps", IsRequired = true)]

        public string CodeEmploiDuTemps { get; set; }



        /// <summary>

        /// Libellé du code de l'emploi du temps.

        /// </summary>

        [DataMember(Name = "libelleCodeEmploiDuTemps", IsRequired = true)]

        public string LibelleCodeEmploiDuTemps { get; set; }



        /// <summary>

        /// Montant versé par la RAMQ au titre ou en compensation de ce service.

        /// </summary>

        [DataMember(Name = "montantPaye", IsRequired = true)]

        public int MontantPaye { get; set; }



        /// <summary>

        /// Quantité comptabilisée de ce service.

        /// </summary>

        [DataMember(Name = "nombreHeuresPayees", IsRequired = true)]

        public int NombreHeuresPayees { get; set; }



        /// <summary>

        /// Montant considéré par la RAMQ pour ce service.

        /// </summary>

        [DataMember(Name = "montantConsidere", IsRequired = false)]

        public int MontantConsidere { get; set; }



        /// <summary>

        /// Quantité considérée de ce service.

        /// </summary>

        [DataMember(Name = "nombreHeuresConsiderees", IsRequired = false)]

        public int NombreHeuresConsiderees { get; set; }



        /// <summary>

        /// Montant précédemment considéré par la RAMQ pour ce service. Inclut les prestations précédentes autres que les services spéciaux périphériques, les urgences et les suppléments au patient.

        /// </summary>

        [DataMember(Name = "montantConsidereAnterieurement", IsRequired = false)]

        public int MontantConsidereAnterieurement { get; set; }



        /// <summary>

        /// Quantité précédemment considérée de ce service.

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
