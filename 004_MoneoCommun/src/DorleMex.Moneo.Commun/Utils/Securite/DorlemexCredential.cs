using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Utils.Securite
{
    /// <summary>
    /// Identifiants d'authentification à l'API Dorlemex (envoyés comme corps de l'authentification).
    /// </summary>
    [DataContract]
    public class DorlemexCredential : CredentialBase
    {
        #region Proprietes

        /// <summary>
        /// Code du client.
        /// </summary>
        [DataMember(Name = "clientCode")]
        public string ClientCode { get; set; }

        #endregion Proprietes
    }
}
