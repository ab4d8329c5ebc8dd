/*
 * Describes one payment of a manual invoice, the element type of FactureManuelle.Paiements, under
 * fixed camelCase JSON names.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils.Json;
using System;

namespace DorleMex.Moneo.Commun.Model
{
    public class FactureManuellePaiement
    {
        [JsonProperty(PropertyName = "idExterne")]
        public string IdExterne { get; set; }

        [JsonProperty(PropertyName = "datePaiement")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DatePaiement { get; set; }

        /// <summary>
        /// Not nullable, so a missing montantPaye reads as 0 rather than null.
        /// </summary>
        [JsonProperty(PropertyName = "montantPaye")]
        public int MontantPaye { get; set; }

        [JsonProperty(PropertyName = "commentaire")]
        public string Commentaire { get; set; }

        [JsonProperty(PropertyName = "automatique")]
        public bool Automatique { get; set; }
    }
}
