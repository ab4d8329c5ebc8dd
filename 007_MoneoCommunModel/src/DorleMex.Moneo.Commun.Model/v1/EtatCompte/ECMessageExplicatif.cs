using Newtonsoft.Json;




using System.Runtime.Serialization;




namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Messages donnant une information explicative sur la facturation du professionnel.

    /// </summary>

    [DataContract(Name = "ECMessageExplicatif")]

    public class ECMessageExplicatif

    {

        /// <summary>

        /// Code du message.

        /// </summary>

        [DataMember(Name = "code", IsRequired = true)]

        public int Code { get; set; }



        /// <summary>

        /// Texte du message.

        /// </summary>

        [DataMember(Name = "texte", IsRequired = true)]

        public string Texte { get; set; }

    }

}
