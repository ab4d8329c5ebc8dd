using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    /// <summary>
    /// Entité de la journée permise
    /// </summary>
    public class JourneePermise
    {
        /// <summary>
        /// Est ou n'est pas une journée ouvrable
        /// </summary>
        [JsonProperty(PropertyName = "jourOuvrable")]
        public bool? JourOuvrable { get; set; }

        /// <summary>
        /// Est ou n'est pas une journée de fin de semaine
        /// </summary>
        [JsonProperty(PropertyName = "finDeSemaine")]
        public bool? FinDeSemaine { get; set; }

        /// <summary>
        /// Est ou n'est pas une journée feriee
        /// </summary>
        [JsonProperty(PropertyName = "feriee")]
        public bool? Feriee { get; set; }
    }
}
