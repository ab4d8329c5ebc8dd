using System.Runtime.Serialization;

using Newtonsoft.Json;



namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Résumé d'une ligne facture pour laquelle la RAMQ n'a versé aucun montant.

    /// </summary>

    [DataContract(Name = "ECLigneFactureRetenue")]

    public class ECLigneFactureRetenue

    {

        /// <summary>

        /// Numéro unique de la ligne facture.

        /// </summary>

        [DataMember(Name = "numeroLigne", IsRequired = true)]

        public int NumeroLigne { get; set; }



        /// <summary>

        /// Date du service rendu au patient. Lorsque le service rendu est une panoplie (type de facture annuelle pour plusieurs services géré par la RAMQ), il s’agit parfois de la date de soumission ou du 31 août.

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

    }

}
