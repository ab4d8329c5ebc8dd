/*
 * Describes the dental part of an invoice line as a plain Newtonsoft.Json object, reached from
 * FactureLigne through its detailDentiste member. Each property is read and written under the
 * camel-case name given in its JsonProperty attribute.
 */
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class DetailFactureLigneDentiste
    {
        [JsonProperty(PropertyName = "numeroDent")]
        public NumeroDent NumeroDent { get; set; }

        [JsonProperty(PropertyName = "combinaisonSurfaceDent")]
        public CombinaisonSurfaceDent CombinaisonSurfaceDent { get; set; }

        [JsonProperty(PropertyName = "typeRaisonTraitementDentaire")]
        public TypeRaisonTraitementDentaire TypeRaisonTraitementDentaire { get; set; }

        [JsonProperty(PropertyName = "raisonTraitementDentaire")]
        public RaisonTraitementDentaire RaisonTraitementDentaire { get; set; }

        [JsonProperty(PropertyName = "typeSiteTraitementDentaire")]
        public TypeSiteTraitementDentaire TypeSiteTraitementDentaire { get; set; }

        [JsonProperty(PropertyName = "siteTraitementDentaire")]
        public SiteTraitementDentaire SiteTraitementDentaire { get; set; }

        /// <summary>
        /// This is kept as free text, while the tooth, surface, reason and site fields are typed
        /// objects, so this class passes its value through unchecked.
        /// </summary>
        [JsonProperty(PropertyName = "typeMedicamentConsomme")]
        public string TypeMedicamentConsomme { get; set; }

        [JsonProperty(PropertyName = "medicamentsConsommes")]
        public Medicament[] MedicamentsConsommes { get; set; }
    }
}
