using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    /// <summary>
    /// Entite d'element de contexte définition les éléments qui
    /// définissent le contexte d'exécution d'un professionnel dans un établissement.
    /// </summary>
    public class ElementContexte : Model.ElementContexte
    {
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        public ElementContexte()
        {
        }

        /// <summary>
        /// Identifie si l'element est exclus ou si il doit etre reservé (IN / NOT IN)
        /// </summary>
        [JsonProperty(PropertyName = "isExclus")]
        public bool IsExclus { get; set; }

        // Cet attribut du conteneur n'est jamais présent dans les objets Json
        [JsonIgnore]
        public override bool? EstRestreint { get; set; }
    }
}
