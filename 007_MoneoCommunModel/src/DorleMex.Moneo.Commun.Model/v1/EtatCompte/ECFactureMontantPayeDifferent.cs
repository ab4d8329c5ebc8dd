using System.Collections.Generic;




using System.Runtime.Serialization;

using Newtonsoft.Json;



namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Résumé d'une facture pour laquelle le montant versé pour au moins une de ses lignes diffère du montant de décision précédemment considéré par la RAMQ.

    /// </summary>

    [DataContract(Name = "ECFactureMontantPayeDifferent")]

    public class ECFactureMontantPayeDifferent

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

        /// Liste des lignes facture pour lesquels le montant versé diffère du montant de décision précédemment considéré par la RAMQ.

        /// </summary>

        [DataMember(Name = "lignesFacture", IsRequired = true)]

        public List<ECLigneFactureMontantPayeDifferent> LignesFacture { get; set; }

    }

}
