using System.Collections.Generic;




using System.Runtime.Serialization;

using Newtonsoft.Json;



namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Résumé d'une facture pour laquelle la RAMQ n'a versé aucun montant pour aucune de ses lignes.

    /// </summary>

    [DataContract(Name = "ECFactureRetenue")]

    public class ECFactureRetenue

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

        /// Liste des lignes factures pour laquelle la RAMQ n’a effectué aucun versement.

        /// </summary>

        [DataMember(Name = "lignesFacture", IsRequired = true)]

        public List<ECLigneFactureRetenue> LignesFacture { get; set; }

    }

}
