/*
 * Describes an agency as exchanged in JSON: identity, AGP credentials, deletion and inactivity
 * dates, retention day counts, the machine identifiers used for billing and registration, and the
 * list of permitted functions.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class Agence
    {
        #region Proprietes

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }

        [JsonProperty(PropertyName = "numeroClient")]
        public string NumeroClient { get; set; }

        [JsonProperty(PropertyName = "numeroAGP")]
        public string NumeroAGP { get; set; }

        [JsonProperty(PropertyName = "motDePasseAGP")]
        public string MotDePasseAGP { get; set; }

        /// <summary>
        /// Written with the round-trip "o" pattern, which keeps the time and UTC offset, unlike
        /// InactifLe, which is date-only.
        /// </summary>
        [JsonProperty(PropertyName = "supprimeLe")]
        [JsonConverter(typeof(DateFormatConverter), "o")] // ISO 8601
        public System.DateTimeOffset? SupprimeLe { get; set; }

        /// <summary>
        /// Date-only "yyyy-MM-dd" text, so any time of day is not carried in the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "inactifLe")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public System.DateTime? InactifLe { get; set; }

        [JsonProperty(PropertyName = "statut")]
        public string Statut { get; set; }

        /// <summary>
        /// This and the other retention day counts below are strings, so a consumer must parse them
        /// before doing arithmetic; this class does not check that they are numeric.
        /// </summary>
        [JsonProperty(PropertyName = "nbrJourRetenuFacture")]
        public string NbrJourRetenuFacture { get; set; }

        [JsonProperty(PropertyName = "nbrJourRetenuPresence")]
        public string NbrJourRetenuPresence { get; set; }

        [JsonProperty(PropertyName = "nbrJourRetenuEtatCompte")]
        public string NbrJourRetenuEtatCompte { get; set; }

        [JsonProperty(PropertyName = "nbrJourRetenuLot")]
        public string NbrJourRetenuLot { get; set; }

        [JsonProperty(PropertyName = "nbrJourRetenuJournal")]
        public string NbrJourRetenuJournal { get; set; }

        [JsonProperty(PropertyName = "identifiantMachineFacturant")]
        public IdentifiantMachine IdentifiantMachineFacturant { get; set; }

        [JsonProperty(PropertyName = "identifiantMachineInscription")]
        public IdentifiantMachine IdentifiantMachineInscription { get; set; }

        [JsonProperty(PropertyName = "utilisateurRAMQInscription")]
        public string UtilisateurRAMQInscription { get; set; }

        /// <summary>
        /// A plain bool, so a payload without this property reads as false.
        /// </summary>
        [JsonProperty(PropertyName = "utiliseIdMachineInscriptionPourSynchro")]
        public bool UtiliseIdMachineInscriptionPourSynchro { get; set; }

        /// <summary>
        /// Stays null unless the payload or a caller supplies a list; nothing here initializes it.
        /// </summary>
        [JsonProperty(PropertyName = "fonctionsPermises")]
        public List<FonctionPermise> FonctionsPermises { get; set; }

        #endregion Proprietes
    }
}
