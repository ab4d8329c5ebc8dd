using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Preferred activity sector with its pre-billing type. SecteurActivite is null unless set,
    /// since no default instance is created here.
    /// </summary>
    public class SecteurActivitePrefere
    {
        /// <summary>
        /// Obtient ou définit l'ID externe.
        /// </summary>
        [JsonProperty(PropertyName = "idExterne")]
        public string IdExterne { get; set; }

        /// <summary>
        /// Obtient ou définit le type de préfacturation.
        /// </summary>
        [JsonProperty(PropertyName = "typePrefacture")]
        public string TypePrefacture { get; set; }

        /// <summary>
        /// Obtient ou définit la precision secteur preferee.
        /// </summary>
        [JsonProperty(PropertyName = "descriptionMaison")]
        public string DescriptionMaison { get; set; }

        /// <summary>
        /// Obtient ou définit le secteur d'activité associé.
        /// </summary>
        [JsonProperty(PropertyName = "secteurActivite")]
        public SecteurActivite SecteurActivite { get; set; }
    }
}
