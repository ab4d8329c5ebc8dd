using Newtonsoft.Json;




using System.Runtime.Serialization;




namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Textes explicatifs des codes des messages donnant une information explicative sur la facturation du professionnel.

    /// </summary>

    [DataContract(Name = "ECTexteMessageExplicatif")]

    public class ECTexteMessageExplicatif

    {

        /// <summary>

        /// Mode ou type de prélèvement ou retenue pour lequel le message est constitué.

        /// </summary>

        [DataMember(Name = "typeReglement", IsRequired = false)]

        public string TypeReglement { get; set; }



        /// <summary>

        /// Numéro de l’entente pour lequel le message est constitué.

        /// </summary>

        [DataMember(Name = "numeroEntente", IsRequired = false)]

        public int NumeroEntente { get; set; }



        /// <summary>

        /// Code du message explicatif.

        /// </summary>

        [DataMember(Name = "code", IsRequired = true)]

        public int Code { get; set; }



        /// <summary>

        /// Ligne de la facture pour laquelle le message est constitué.

        /// </summary>

        [DataMember(Name = "numeroLigne", IsRequired = false)]

        public int NumeroLigne { get; set; }



        /// <summary>

        /// Texte explicatif du message.

        /// </summary>

        [DataMember(Name = "texte", IsRequired = true)]

        public string Texte { get; set; }

    }

}
