/*
 * Groups the dental details of an invoice line for data contract and Json.NET exchange. Every
 * member is optional and none is initialized, so any of them may be null after deserialization and
 * callers must check before use.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1
{
    [DataContract(Name = "DetailLigneFactureDentiste")]
    public class DetailLigneFactureDentiste
    {
        [DataMember(Name = "numeroDent", IsRequired = false)]
        [JsonProperty(PropertyName = "numeroDent")]
        public NumeroDent NumeroDent { get; set; }

        [DataMember(Name = "combinaisonSurfaceDent", IsRequired = false)]
        [JsonProperty(PropertyName = "combinaisonSurfaceDent")]
        public CombinaisonSurfaceDent CombinaisonSurfaceDent { get; set; }

        [DataMember(Name = "typeRaisonTraitementDentaire", IsRequired = false)]
        [JsonProperty(PropertyName = "typeRaisonTraitementDentaire")]
        public TypeRaisonTraitementDentaire TypeRaisonTraitementDentaire { get; set; }

        [DataMember(Name = "raisonTraitementDentaire", IsRequired = false)]
        [JsonProperty(PropertyName = "raisonTraitementDentaire")]
        public RaisonTraitementDentaire RaisonTraitementDentaire { get; set; }

        [DataMember(Name = "typeSiteTraitementDentaire", IsRequired = false)]
        [JsonProperty(PropertyName = "typeSiteTraitementDentaire")]
        public TypeSiteTraitementDentaire TypeSiteTraitementDentaire { get; set; }

        [DataMember(Name = "siteTraitementDentaire", IsRequired = false)]
        [JsonProperty(PropertyName = "siteTraitementDentaire")]
        public SiteTraitementDentaire SiteTraitementDentaire { get; set; }

        /// <summary>
        /// Kept as a plain string, unlike the typed members above it.
        /// </summary>
        [DataMember(Name = "typeMedicamentConsomme", IsRequired = false)]
        [JsonProperty(PropertyName = "typeMedicamentConsomme")]
        public string TypeMedicamentConsomme { get; set; }

        /// <summary>
        /// An array rather than a list, so its size is fixed once deserialized; it is null rather
        /// than empty when the field is absent.
        /// </summary>
        [DataMember(Name = "medicamentsConsommes", IsRequired = false)]
        [JsonProperty(PropertyName = "medicamentsConsommes")]
        public Medicament[] MedicamentsConsommes { get; set; }
    }
}
