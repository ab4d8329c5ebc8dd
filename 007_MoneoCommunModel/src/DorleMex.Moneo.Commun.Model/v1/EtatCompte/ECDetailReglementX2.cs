using Newtonsoft.Json;

using System;



using System.Runtime.Serialization;




namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Résumé d'une demande de traitement ou facture exécutée par un professionnel pour un patient, visant un service dispensé selon le code nature de service et l’emploi du temps (ex. : actes cliniques vs supplément au patient), au cours duquel la RAMQ a versé un montant à un professionnel. Inclut les montants considérés.

    /// </summary>

    [DataContract(Name = "ECDetailReglementX2")]

    public class ECDetailReglementX2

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

        /// Type de l’unité comptabilisée pour la détermination de ce montant versé.

        /// </summary>

        [DataMember(Name = "typeUnitePaye", IsRequired = true)]

        public string TypeUnitePaye { get; set; }



        /// <summary>

        /// Nombre d’unités comptabilisées pour le calcul de ce montant versé.

        /// </summary>

        [DataMember(Name = "nombreUnitesPayees", IsRequired = true)]

        public int NombreUnitesPayees { get; set; }



        /// <summary>

        /// Nombre d’unités considérées pour le calcul du montant versé.

        /// </summary>

        [DataMember(Name = "nombreUnitesConsiderees", IsRequired = false)]

        public int NombreUnitesConsiderees { get; set; }



        /// <summary>

        /// Nombre d’unités précédemment considérées pour le calcul du montant versé. Inclut les prestations précédentes autres que les services spéciaux périphériques, les urgences et les suppléments au patient.

        /// </summary>

        [DataMember(Name = "nombreUnitesConsidereesAnterieurement", IsRequired = false)]

        public int NombreUnitesConsidereesAnterieurement { get; set; }



        /// <summary>

        /// Si le paiement de cette prestation s'est fait en monnaie étrangère, à la date de service ou à la date d’exécution ou de signature, il s’agit du numéro de la journée de traitement utilisée par la banque émettrice pour le taux de change. Sinon, il s'agit du numéro de référence de la prestation ou de l'événement.

        /// </summary>

        [DataMember(Name = "reference", IsRequired = false)]

        public string Reference { get; set; }

    }

}
