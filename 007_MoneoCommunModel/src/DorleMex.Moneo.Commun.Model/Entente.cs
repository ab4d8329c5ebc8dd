/*
 * Holds an agreement number and description. Its only constructor takes both, so Newtonsoft.Json
 * builds it by matching the JSON names numero and description to those parameters.
 */
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class Entente
    {
        public Entente(int numero, string description)
        {
            Numero = numero;
            Description = description;
        }

        #region Properties

        [JsonProperty(PropertyName = "numero")]
        public int Numero { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        #endregion
    }
}
