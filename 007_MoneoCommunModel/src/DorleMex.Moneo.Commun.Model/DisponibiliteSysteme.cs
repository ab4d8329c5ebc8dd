using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Classe stockant les status des services reliés à Moneo
    /// </summary>
    public class DisponibiliteSysteme
    {
        /// <summary>
        /// Status du systeme Moneo new
        /// </summary>
        [JsonProperty(PropertyName = "moneo")]
        public bool Moneo { get; set; }

        /// <summary>
        /// Status de l'API du systeme Moneo new
        /// </summary>
        [JsonProperty(PropertyName = "moneoApi")]
        public bool MoneoApi { get; set; }

        /// <summary>
        /// Status du systeme de la RAMQ
        /// </summary>
        [JsonProperty(PropertyName = "ramq")]
        public bool Ramq { get; set; }
    }
}
