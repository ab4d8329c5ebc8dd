/*
 * Models one billed act for JSON: start time, number, optional role, supercode, hospital billing
 * code and context elements.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class Acte
    {
        /// <summary>
        /// Seeds ElementsContexte with an empty list, so a new Acte can take elements without a
        /// null check.
        /// </summary>
        public Acte()
        {
            ElementsContexte = new List<ElementContexte>();
        }

        [JsonProperty(PropertyName = "heureDebut")]
        public string HeureDebut { get; set; }

        [JsonProperty(PropertyName = "numero")]
        public int Numero { get; set; }

        /// <summary>
        /// Nullable, so an act may carry no role; the billing code keeps its own separate "role"
        /// value.
        /// </summary>
        [JsonProperty(PropertyName = "role")]
        public int? Role { get; set; }

        [JsonProperty(PropertyName = "supercode")]
        public Supercode Supercode { get; set; }

        [JsonProperty(PropertyName = "codeFacturation")]
        public CodeFacturationHospitalisation CodeFacturation { get; set; }

        [JsonProperty(PropertyName = "elementsContexte")]
        public List<ElementContexte> ElementsContexte { get; set; }
    }
}
