using System.Runtime.Serialization;
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils.Json;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Registration question message. NoSequentielMessage and TexteReponse are not nullable, so
    /// when absent from the input they read as 0 and false. That false cannot be told apart from a
    /// real claim-form response.
    /// </summary>
    [DataContract(Name = "questionInscription")]
    public class QuestionInscription
    {
        /// <summary>
        /// Obtient ou définit le type de transaction.
        /// </summary>
        [DataMember(Name = "typeTransaction", IsRequired = false)]
        [JsonProperty(PropertyName = "typeTransaction")]
        public string TypeTransaction { get; set; }

        /// <summary>
        /// Obtient ou définit le numéro séquenciel du message de réponse.
        /// </summary>
        [DataMember(Name = "noSequentielMessage", IsRequired = true)]
        [JsonProperty(PropertyName = "noSequentielMessage")]
        public int NoSequentielMessage { get; set; }

        /// <summary>
        /// Obtient ou définit le contenu de la réponse. <br />
        /// false = Réponse au formulaire de réclamation (de la Srand)<br />
        /// true = Accusé de reception de l'inscription (de la Ramq)
        /// </summary>
        [DataMember(Name = "texteReponse", IsRequired = true)]
        [JsonProperty(PropertyName = "texteReponse")]
        public bool TexteReponse { get; set; }
    }
}
