/*
 * Base shape of a platform event: creation time, name, source, agency, operation, recipients, user
 * and an optional MoneoErreur, each under its JsonProperty name. EvenementLotComplete derives from
 * it and writes its own fields into the same flat JSON object.
 */
using DorleMex.Moneo.Commun.Erreur;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Evenement Moneo.
    /// </summary>
    public class Evenement
    {
        #region Properties

        [JsonProperty(PropertyName = "dateHeureCreation")]
        public DateTime? DateHeureCreation { get; set; }

        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }

        [JsonProperty(PropertyName = "source")]
        public string Source { get; set; }

        [JsonProperty(PropertyName = "idAgence")]
        public string IdAgence { get; set; }

        [JsonProperty(PropertyName = "operation")]
        public string Operation { get; set; }

        /// <summary>
        /// Holds a list of recipient ids despite the singular name. It stays null unless it is
        /// assigned or present in the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "idDestinataire")]
        public List<string> IdDestinataire { get; set; }

        [JsonProperty(PropertyName = "utilisateur")]
        public string Utilisateur { get; set; }

        [JsonProperty(PropertyName = "erreur")]
        public MoneoErreur Erreur { get; set; }



        #endregion

    }
}
