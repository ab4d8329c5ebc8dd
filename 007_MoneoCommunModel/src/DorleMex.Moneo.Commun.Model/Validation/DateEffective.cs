using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils.Json;
using System;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    /// <summary>
    /// Entité de la date d'effet
    /// </summary>
    public class DateEffective
    {
        /// <summary>
        /// Construction de la classe
        /// </summary>
        public DateEffective()
        {
            // Both bounds null means no limit on either side, so any non-null reference date is
            // eligible.
            DateDebut = null;
            DateFin = null;
        }

        /// <summary>
        /// Date debut
        /// </summary>
        [JsonProperty(PropertyName = "dateDebut")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// Date fin
        /// </summary>
        [JsonProperty(PropertyName = "dateFin")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateFin { get; set; }

        /// <summary>
        /// Renvoie si la date est valide selon la DateDebut et la DateFin
        /// </summary>
        /// <param name="dateReference">La date de reference</param>
        /// <returns>Un booleen de si la date est eligible</returns>
        public bool IsDateEligible(DateTime? dateReference)
        {
            // A missing reference date is never eligible, even when neither bound is set.
            if (!dateReference.HasValue)
            {
                return false;
            }

            // Both bounds are inclusive, and the comparison includes time of day. A DateFin at
            // midnight rejects a reference later that same day.
            if (this.DateDebut.HasValue && DateTime.Compare(this.DateDebut.Value, dateReference.Value) > 0)
            {
                return false;
            }

            if (this.DateFin.HasValue && DateTime.Compare(this.DateFin.Value, dateReference.Value) < 0)
            {
                return false;
            }

            return true;
        }
        
    }
}
