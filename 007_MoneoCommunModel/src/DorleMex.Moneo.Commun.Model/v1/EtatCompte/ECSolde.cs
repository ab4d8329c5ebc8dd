using System.Runtime.Serialization;

using Newtonsoft.Json;



namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Soldes du compte facture du professionnel.

    /// </summary>

    [DataContract(Name = "ECSolde")]

    public class ECSolde

    {

        /// <summary>

        /// Solde initial reçu du traitement précédent.

        /// </summary>

        [DataMember(Name = "soldeReporte", IsRequired = false)]

        public int? SoldeReporte { get; set; }



        /// <summary>

        /// Solde transmis au traitement suivant.

        /// </summary>

        [DataMember(Name = "soldeAReporter", IsRequired = false)]

        public int? SoldeAReporter { get; set; }



        /// <summary>

        /// Correction apportée au solde lors du traitement des livrables. Non applicable pour les soldes entrants.

        /// </summary>

        [DataMember(Name = "modificationDeSolde", IsRequired = false)]

        public int? ModificationDeSolde { get; set; }



        /// <summary>

        /// Montant payé au professionnel pour un solde négatif.

        /// </summary>

        [DataMember(Name = "paiementRecu", IsRequired = false)]

        public int? PaiementRecu { get; set; }



        /// <summary>

        /// Date à laquelle le solde est devenu négatif.

        /// </summary>

        [DataMember(Name = "dateInteretSoldeNegatif", IsRequired = false)]

        public string DateInteretSoldeNegatif { get; set; }



        /// <summary>

        /// Code du message contractuel présentable (avis habituellement communiqué MESC) pour expliquer certains aspects de la facturation.

        /// </summary>

        [DataMember(Name = "codeMessage", IsRequired = false)]

        public int CodeMessage { get; set; }



        /// <summary>

        /// Montant lié à MESC, habituellement non utilisé

        /// </summary>

        [DataMember(Name = "montantMessage1", IsRequired = false)]

        public int MontantMessage1 { get; set; }

    }

}
