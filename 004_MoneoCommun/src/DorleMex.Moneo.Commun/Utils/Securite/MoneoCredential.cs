using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Utils.Securite
{
    /// <summary>
    /// Identifiants d'authentification à l'API Moneo.
    /// </summary>
    [DataContract]
    public class MoneoCredential : CredentialBase
    {
        #region Proprietes

        /// <summary>
        /// Identifiant de l'agence.
        /// </summary>
        [DataMember(Name = "idAgence")]
        public string IdAgence { get; set; }

        #endregion Proprietes
    }
}
