/*
 * Holds two strings for a consumed medication, for DataContractSerializer and Json.NET under the
 * same lowercase names; only medicamentConsomme is marked required, so DataContractSerializer
 * rejects input without it.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1
{
    [DataContract(Name = "Medicament")]
    public class Medicament
    {
        [DataMember(Name = "typeIdentifiantMedicamentConsomme", IsRequired = false)]
        [JsonProperty(PropertyName = "typeIdentifiantMedicamentConsomme")]
        public  string TypeIdentifiantMedicamentConsomme { get; set; }
        [DataMember(Name = "medicamentConsomme", IsRequired = true)]
        [JsonProperty(PropertyName = "medicamentConsomme")]
        public  string MedicamentConsomme { get; set; }
    }
}
