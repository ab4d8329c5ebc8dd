using System.Collections.Generic;




using System.Runtime.Serialization;

using Newtonsoft.Json;



namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Résumé d'une facture déjà soumise à la RAMQ pour paiement, à l'exception d'une facture soumise à la suite d'une décision du professionnel-répondant ou du supérieur immédiat, pour laquelle le montant versé pour au moins une de ses lignes a été modifié par la RAMQ (par exemple, à la suite d'une facture du type redressement).

    /// </summary>

    [DataContract(Name = "ECFactureMontantPayeModifie")]

    public class ECFactureMontantPayeModifie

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

        /// Lignes facture pour lesquelles le montant versé a été modifié par la RAMQ.

        /// </summary>

        [DataMember(Name = "lignesFacture", IsRequired = true)]

        public List<ECLigneFactureMontantPayeModifie> LignesFacture { get; set; }

    }

}
