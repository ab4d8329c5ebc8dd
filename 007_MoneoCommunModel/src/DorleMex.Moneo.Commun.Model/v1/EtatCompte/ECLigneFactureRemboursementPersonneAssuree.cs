using System.Collections.Generic;




using System.Runtime.Serialization;

using Newtonsoft.Json;



namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Résumé d'une ligne facture pour laquelle le montant versé au professionnel a été retranché du montant devant être remboursé par la personne assurée pour les procédures en partage des coûts.

    /// </summary>

    [DataContract(Name = "ECLigneFactureRemboursementPersonneAssuree")]

    public class ECLigneFactureRemboursementPersonneAssuree

    {

        /// <summary>

        /// Numéro unique de la ligne facture.

        /// </summary>

        [DataMember(Name = "numeroLigne", IsRequired = true)]

        public int NumeroLigne { get; set; }



        /// <summary>

        /// Date du service rendu au patient. Pour les interêts recouvrés, il s’agit de la date de mise en recouvrement. Pour les avances sur comptes à recevoir recouvrées, il s’agit de la date de réception de la demande de recouvrement de l’avance. Lorsque le service rendu est une panoplie (type de facture annuelle pour plusieurs services géré par la RAMQ), il s’agit parfois de la date de soumission ou du 31 août.

        /// </summary>

        [DataMember(Name = "dateService", IsRequired = true)]

        public string DateService { get; set; }



        /// <summary>

        /// Code de transaction pour le type de facture visée, par exemple facture du type redressement (3).

        /// </summary>

        [DataMember(Name = "codeTransaction", IsRequired = true)]

        public int CodeTransaction { get; set; }



        /// <summary>

        /// Code de facturation de la prestation et des services. Il identifie la prestation sur une ligne facture.

        /// </summary>

        [DataMember(Name = "codeFacturation", IsRequired = true)]

        public int CodeFacturation { get; set; }



        /// <summary>

        /// Montant du dernier résultat de l’adjudication versé au professionnel précédemment considéré par la RAMQ pour ce service.

        /// </summary>

        [DataMember(Name = "montantDecisionAnterieure", IsRequired = true)]

        public int MontantDecisionAnterieure { get; set; }



        /// <summary>

        /// Montant versé au professionnel pour ce service.

        /// </summary>

        [DataMember(Name = "montantDecisionNouveau", IsRequired = true)]

        public int MontantDecisionNouveau { get; set; }



        /// <summary>

        /// Montant versé au professionnel pour ce service.

        /// </summary>

        [DataMember(Name = "montantPaye", IsRequired = true)]

        public int MontantPaye { get; set; }



        /// <summary>

        /// Code du message donnant une information explicative sur la facturation du professionnel.

        /// </summary>

        [DataMember(Name = "codesMessageExplicatif", IsRequired = false)]

        public List<string> CodesMessageExplicatif { get; set; }

    }

}
