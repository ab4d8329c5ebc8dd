namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Receivability result for a batch. Code is an int, so a batch without an error code reads as
    /// 0. Demandes is null, not empty, when the payload omits it.
    /// </summary>
    public class RecevabiliteLot
    {
        /// <summary>
        /// Obtient ou définit l'ID externe.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "idExterne")]
        public string IdExterne { get; set; }

        /// <summary>
        /// Obtient ou définit le statut du lot.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "statut")]
        public string Statut { get; set; }

        /// <summary>
        /// Obtient ou définit le code d'erreur d'un lot.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "code")]
        public int Code { get; set; }

        /// <summary>
        /// Obtient ou définit le message d'erreur d'un lot.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        /// <summary>
        /// Obtient ou définit les demandes d'un lot.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "demandes")]
        public DemandeLot[] Demandes { get; set; }

    }
}
