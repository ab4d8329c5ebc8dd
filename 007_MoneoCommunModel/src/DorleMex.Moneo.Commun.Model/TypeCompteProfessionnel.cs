using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Représente le type de compte professionnel utilisé dans gestion comptable
    /// </summary>
    [DataContractAttribute(Name = "TypeCompteProfessionnel")]
    public class TypeCompteProfessionnel
    {
        /// <summary>
        /// identifiant type compte professionnel
        /// </summary>
        [DataMember(Name = "id", IsRequired = true)]
        public string Id { get; set; }

        /// <summary>
        /// description type compte professionnel
        /// </summary>
        [DataMember(Name = "description", IsRequired = false)]
        public string Description { get; set; }
    }
}
