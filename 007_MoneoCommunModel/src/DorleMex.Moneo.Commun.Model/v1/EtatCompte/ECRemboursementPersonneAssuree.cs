using System.Collections.Generic;




using System.Runtime.Serialization;

using Newtonsoft.Json;



namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Résumé d'une facture en partage des coûts pour laquelle le montant versé au professionnel a été retranché du montant devant être remboursé par la personne assurée pour les procédures en partage des coûts.

    /// </summary>

    [DataContract(Name = "ECRemboursementPersonneAssuree")]

    public class ECRemboursementPersonneAssuree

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

        /// Liste des lignes factures pour laquelle le versement au professionnel a été déduit du montant à recouvrer auprès du patient.

        /// </summary>

        [DataMember(Name = "lignesFacture", IsRequired = true)]

        public List<ECLigneFactureRemboursementPersonneAssuree> LignesFacture { get; set; }

    }

}
