using Newtonsoft.Json;




using System.Runtime.Serialization;




namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Texte explicatif des codes de transaction utilisés aux versions précédentes.

    /// </summary>

    [DataContract(Name = "ECTexteCodeTransaction")]

    public class ECTexteCodeTransaction

    {

        /// <summary>

        /// Code de transaction du type de facture visée, par exemple facture du type redressement (3).

        /// </summary>

        [DataMember(Name = "code", IsRequired = true)]

        public int Code { get; set; }



        /// <summary>

        /// Texte explicatif du code.

        /// </summary>

        [DataMember(Name = "texte", IsRequired = true)]

        public string Texte { get; set; }

    }

}
