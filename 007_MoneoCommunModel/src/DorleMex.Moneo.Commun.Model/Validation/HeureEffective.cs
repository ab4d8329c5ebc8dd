using Newtonsoft.Json;
using System;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    /// <summary>
    /// Entité de l'heure d'effet
    /// </summary>
    public class HeureEffective
    {
        /// <summary>
        /// L'heure en format "HH:MM:SS"
        /// </summary>
        [JsonProperty(PropertyName = "heureDebut")]
        public string HeureDebut { get; set; }

        /// <summary>
        /// L'heure en format "HH:MM:SS"
        /// </summary>
        [JsonProperty(PropertyName = "heureFin")]
        public string HeureFin { get; set; }

        /// <summary>
        /// Indique que l'intervalle d'heures est exclu et non inclu.
        /// </summary>
        [JsonProperty(PropertyName = "isExclus")]
        public bool IsExclus { get; set; }

        /// <summary>
        /// Renvoie si l'heure est valide selon l'intervalle de l'heure debut et fin, inclusivement si doit etre exclus
        /// </summary>
        /// <param name="heure">La heure de reference</param>
        /// <returns>Un booleen de si l'heure est eligible</returns>
        public bool IsHeureEligible(string heure)
        {
            // Any unparsable value returns false before IsExclus is applied, so even an excluded
            // interval rejects bad input. Parsing follows the current culture.
            if (DateTime.TryParse(heure, out DateTime heureToRef) == false)
            {
                return false;
            }

            // A time-only string parses onto the current date, which puts all three values on the
            // same day for the comparisons below.
            if (DateTime.TryParse(HeureDebut, out DateTime heureDebutRef) == false)
            {
                return false;
            }

            if (DateTime.TryParse(HeureFin, out DateTime heureFinRef) == false)
            {
                return false;
            }

            // Si l'heure fin tombe pile sur minuit, on l'etend jusqu'au prochain jour en moins la plus petite valeur possible
            if (DateTime.Compare(heureFinRef, heureFinRef.Date) == 0)
            {
                // With HeureFin "00:00:00", the end becomes 23:59:59.9999999. A reference of
                // "00:00:00" is also moved to that instant, so it counts as inside the interval.
                heureFinRef = heureFinRef.Date.AddDays(1).AddTicks(-1);
                if (DateTime.Compare(heureToRef, heureToRef.Date) == 0)
                {
                    heureToRef = heureToRef.Date.AddDays(1).AddTicks(-1);
                }
            }

            // Both bounds are inclusive: with 08:00:00 to 17:00:00, "17:00:00" is eligible. A
            // start later than the end matches no time, apart from the midnight-end case above.
            bool estValide = true;
            // Si l'heure debut est plus grandes, on est invalide
            if (DateTime.Compare(heureDebutRef, heureToRef) > 0)
            {
                estValide = false;
            }

            // Si l'heure fin est plus petite, on est invalide
            if (DateTime.Compare(heureFinRef, heureToRef) < 0)
            {
                estValide = false;
            }

            // Si l'heure est exclu, on inverse la valeur
            if (this.IsExclus) estValide = !estValide;
            return estValide;
        }
    }
}
