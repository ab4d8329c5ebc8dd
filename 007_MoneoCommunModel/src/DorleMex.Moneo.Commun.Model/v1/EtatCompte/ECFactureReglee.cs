using System.Runtime.Serialization;

using Newtonsoft.Json;



namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Résumé d'une facture à laquelle la RAMQ a versé au moins un montant à un professionnel. Inclut les montants considérés.

    /// </summary>

    [DataContract(Name = "ECFactureReglee")]

    public class ECFactureReglee

    {

        /// <summary>

        /// Numéro unique de la facture déterminé par la RAMQ.

        /// </summary>

        [DataMember(Name = "numeroFactureRamq", IsRequired = true)]

        public long NumeroFactureRamq { get; set; }



        /// <summary>

        /// Nom abrégé du patient pour qui le service a été offert.

        /// </summary>

        [DataMember(Name = "nomAbregePatient", IsRequired = false)]

        public string NomAbregePatient { get; set; }



        /// <summary>

        /// Date de calcul du versement par la RAMQ, c’est-à-dire la date de l’enregistrement de chaque ligne facture, ou la date de l’événement déclencheur du calcul pour les interêts recouvrés ou les avances sur comptes à recevoir recouvrées.

        /// </summary>

        [DataMember(Name = "dateEvenement", IsRequired = false)]

        public string DateEvenement { get; set; }



        /// <summary>

        /// Montant total payé à un professionnel pour cette facture.

        /// </summary>

        [DataMember(Name = "montantPaye", IsRequired = true)]

        public int MontantPaye { get; set; }

    }

}
