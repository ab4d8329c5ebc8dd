using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    ///     Une question à poser au partenaire dans le cas d'une inscription
    /// </summary>
    [Guid("63019DC0-DB3C-4AD1-87F6-15707FD4D297")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "QuestionInscription")]
    public class QuestionInscription : IQuestionInscription
    {
        /// <summary>
        ///     Correspond aux type de transaction pour les demandes d'inscriptions
        ///     Les valeurs possible sont INSCRIPTION_AVEC_PRESENCE, CHANGEMENT_LIEU_INSCRIPTION
        /// </summary>
        [DataMember(Name = "typeTransaction", IsRequired = false)]
        public string TypeTransaction { get; set; }

        /// <summary>
        ///     Identifiant unique de la question. Est utilisé pour le retour de la réponse, voir la fonction
        ///     ajouterReponseInscription
        /// </summary>
        [DataMember(Name = "noSequentielMessage", IsRequired = false)]
        public int noSequentielMessage { get; set; }

        /// <summary>
        ///     Indique si la réponse doit être obligatoirement fournie
        ///     Ignorer la question génère  l'obligation de publier la transaction des résultat d'inscription, void la fonction
        ///     publierResultatInscription
        /// </summary>
        [DataMember(Name = "texteReponse", IsRequired = false)]
        public bool texteReponse { get; set; }
    }
}
