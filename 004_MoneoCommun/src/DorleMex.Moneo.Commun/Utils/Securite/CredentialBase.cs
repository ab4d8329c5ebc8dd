using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Utils.Securite
{
    /// <summary>
    /// Identifiants communs d'authentification à une API.
    /// </summary>
    [DataContract]
    public abstract class CredentialBase
    {
        #region Proprietes

        /// <summary>
        /// Nom d'utilisateur.
        /// </summary>
        [DataMember(Name = "username")]
        public string Username { get; set; }

        /// <summary>
        /// Mot de passe.
        /// </summary>
        [DataMember(Name = "password")]
        public string Password { get; set; }

        /// <summary>
        /// Jeton obtenu, envoyé tel quel dans l'entête Authorization.
        /// </summary>
        [JsonIgnore]
        public string Token { get; set; }

        #endregion Proprietes
    }
}
