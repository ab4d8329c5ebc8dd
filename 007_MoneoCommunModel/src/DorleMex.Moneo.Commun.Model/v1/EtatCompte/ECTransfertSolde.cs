using Newtonsoft.Json;

using System;



using System.Runtime.Serialization;




namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Montant du transfert du solde d'un compte à un autre.

    /// </summary>

    [DataContract(Name = "ECTransfertSolde")]

    public class ECTransfertSolde

    {

        /// <summary>

        /// Type ou raison du transfert justificatif.

        /// </summary>

        [DataMember(Name = "type", IsRequired = true)]

        public string TypeTransfertSolde { get; set; }



        /// <summary>

        /// Classe de regroupement des comptes.

        /// </summary>

        [DataMember(Name = "classeGroupe", IsRequired = true)]

        public int ClasseGroupe { get; set; }



        /// <summary>

        /// Numéro de regroupement des comptes.

        /// </summary>

        [DataMember(Name = "numeroGroupe", IsRequired = true)]

        public int NumeroGroupe { get; set; }



        /// <summary>

        /// Montant du transfert.

        /// </summary>

        [DataMember(Name = "montant", IsRequired = true)]

        public int Montant { get; set; }

    }

}
