using System.Runtime.Serialization;

using Newtonsoft.Json;



namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Différents montants composant le montant brut payé à un professionnel.

    /// </summary>

    [DataContract(Name = "ECMontantBrut")]

    public class ECMontantBrut

    {

        /// <summary>

        /// Code de transaction du montant composant le montant brut.

        /// </summary>

        [DataMember(Name = "codeTransaction", IsRequired = true)]

        public int CodeTransaction { get; set; }



        /// <summary>

        /// Montant payé au professionnel ayant composé le montant brut.

        /// </summary>

        [DataMember(Name = "montant", IsRequired = true)]

        public int Montant { get; set; }



        /// <summary>

        /// Texte explicatif.

        /// </summary>

        [DataMember(Name = "messageExplicatif", IsRequired = false)]

        public string MessageExplicatif { get; set; }

    }

}
