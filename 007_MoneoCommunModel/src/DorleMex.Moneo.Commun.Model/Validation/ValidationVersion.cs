using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    /// <summary>
    /// Serialized names come from each PropertyName, so changing one breaks reading of existing
    /// JSON payloads.
    /// </summary>
    public class ValidationVersion
    {
        #region Membres
        /// <summary>
        /// Contient la version courante des validation Ramq
        /// </summary>
        [JsonProperty(PropertyName = "versionCourante")]
        public int VersionCourante { get; set; }

        /// <summary>
        /// -1 si aucune nouvelle version de validation disponible
        /// Sinon contient la prochaine version de validation disponible 
        /// </summary>
        [JsonProperty(PropertyName = "prochaineVersion")]
        public int ProchaineVersion { get; set; }

        /// <summary>
        /// Stays false when the key is absent.
        /// </summary>
        [JsonProperty(PropertyName = "isValidationMoneoActive")]
        public bool IsValidationMoneoActive { get; set; }
        #endregion
    }
}
