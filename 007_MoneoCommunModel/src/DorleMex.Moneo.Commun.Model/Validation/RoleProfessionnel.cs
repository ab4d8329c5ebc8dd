/*
 * Links an integer role to a list of SpecialiteMedicale and a DateEffective, serialized as role,
 * specialitesMedicale and dateEffective. The constructor creates an empty list and a
 * DateEffective, so both are non-null after construction; Role defaults to zero.
 */
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    
    public class RoleProfessionnel 
    {
        #region Constructeurs

        public RoleProfessionnel()
        {
            SpecialitesMedicale = new System.Collections.Generic.List<SpecialiteMedicale>();
            DateEffective = new DateEffective();
        }

        #endregion

        #region Propriétés
        
        [JsonProperty(PropertyName ="role")]
        public int Role { get; set; }


        [JsonProperty(PropertyName = "specialitesMedicale")]
        public System.Collections.Generic.List<SpecialiteMedicale> SpecialitesMedicale { get; set; }

        [JsonProperty(PropertyName = "dateEffective")]
        public DateEffective DateEffective { get; set; }

        #endregion
    }
}
