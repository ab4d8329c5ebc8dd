/*
 * Extends an operation billing code with an external id, its own context elements and a single
 * nullable role sent as "role", separate from the inherited rolesProfessionnels list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class CodeFacturationHospitalisation : CodeFacturationOperation
    {
        [JsonProperty(PropertyName = "idExterne")]
        public int IdExterne { get; set; }

        [JsonProperty(PropertyName = "elementsContexte")]
        public List<ElementContexte> ElementsContexte { get; set; }

        [JsonProperty(PropertyName = "role")]
        public int? RoleProfessionnel { get; set; }
    }
}
