using System;





using System.Runtime.Serialization;

using Newtonsoft.Json;



namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Montant que le professionnel a saisi à son compte facture en indiquant le numéro de la facture, le numéro de référence de la mise en recouvrement, le numéro de l’entente ou le numéro d’entrée du professionnel.

    /// </summary>

    [DataContract(Name = "ECSaisie")]

    public class ECSaisie

    {

        /// <summary>

        /// Type de versement saisi.

        /// </summary>

        [DataMember(Name = "type", IsRequired = true)]

        public string TypeSaisie { get; set; }



        /// <summary>

        /// Numéro pour identifier la facture ou la mise en recouvrement.

        /// </summary>

        [DataMember(Name = "numeroEnregistrement", IsRequired = true)]

        public string NumeroEnregistrement { get; set; }



        /// <summary>

        /// Montant du paiement saisi.

        /// </summary>

        [DataMember(Name = "montant", IsRequired = true)]

        public int Montant { get; set; }

    }

}
