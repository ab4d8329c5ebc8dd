/*
 * Event for a completed batch: everything in Evenement plus an external id and a status as
 * strings, written alongside the inherited fields.
 */
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Evenement de lot complete.
    /// </summary>
    public class EvenementLotComplete : Evenement
    {
        #region Properties

        [JsonProperty(PropertyName = "idExterne")]
        public string IdExterne { get; set; }

        [JsonProperty(PropertyName = "statut")]
        public string Statut { get; set; }

        #endregion


    }
}
