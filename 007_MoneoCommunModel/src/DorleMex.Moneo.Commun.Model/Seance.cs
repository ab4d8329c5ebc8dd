using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Utils.Json;
using System;
using System.Collections.Generic;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Billing session holding its acts. Dates and times are held separately, with times kept as
    /// unparsed "HH:mm:ss" text. DateDebut and DateFin are not nullable, so a missing value becomes
    /// DateTime.MinValue rather than null. Operation and PrecisionSecteur are enums written through
    /// EnumConverter. Operation is virtual so derived types can override it.
    /// </summary>
    public class Seance
    {
        /// <summary>
        /// Starts with an empty list so acts can be added straight away. A payload with an explicit
        /// null for "actes" can still leave it null.
        /// </summary>
        public Seance()
        {
            Actes = new List<Acte>();
        }

        /// <summary>
        /// Obtient ou définit l'ID externe associé à la séance.
        /// </summary>
        [JsonProperty(PropertyName = "idExterne")]
        public string IdExterne { get; set; }

        /// <summary>
        /// Obtient ou définit la date de début associée à la séance.
        /// </summary>
        [JsonProperty(PropertyName = "dateDebut")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Obtient ou définit l'heure du début associée à la séance (Structure: HH:mm:ss).
        /// </summary>
        [JsonProperty(PropertyName = "heureDebut")]
        public string HeureDebut { get; set; }

        /// <summary>
        /// Obtient ou définit la date de fin associée à la séance.
        /// </summary>
        [JsonProperty(PropertyName = "dateFin")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime DateFin { get; set; }

        /// <summary>
        /// Obtient ou définit l'heure de fin associée à la séance (Structure: HH:mm:ss).
        /// </summary>
        [JsonProperty(PropertyName = "heureFin")]
        public string HeureFin { get; set; }

        /// <summary>
        /// Obtient ou définit le numéro des actes.
        /// </summary>
        [JsonProperty(PropertyName = "numero")]
        public int Numero { get; set; }

        /// <summary>
        /// Obtient ou définit le statut de facturation de la séance.
        /// </summary>
        [JsonProperty(PropertyName = "statut")]
        public string Statut { get; set; }

        /// <summary>
        /// Obtient ou définit le type d'opération.
        /// </summary>
        [JsonProperty(PropertyName = "operation")]
        [JsonConverter(typeof(EnumConverter))]
        public virtual OperationEnumeration Operation { get; set; }

        /// <summary>
        /// Obtient ou définit le secteur d'activé pour ce niveau.
        /// </summary>
        [JsonProperty(PropertyName = "secteurActivite")]
        public SecteurActivite SecteurActivite { get; set; }

        /// <summary>
        /// Obtient ou définit la précision secteur pour ce niveau.
        /// </summary>
        [JsonProperty(PropertyName = "precisionSecteur")]
        [JsonConverter(typeof(EnumConverter))]
        public PrecisionSecteurEnumeration PrecisionSecteur { get; set; }

        /// <summary>
        /// Obtient ou définit la liste des differents actes faits durant le sejour.
        /// </summary>
        [JsonProperty(PropertyName = "actes")]
        public List<Acte> Actes { get; set; }
    }
}
