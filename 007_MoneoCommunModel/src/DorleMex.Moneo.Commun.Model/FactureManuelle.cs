/*
 * Carries a manually entered invoice as a Newtonsoft.Json contract. Each property has a fixed
 * camelCase JSON name, so renaming a C# property does not change the wire format. Dates use
 * explicit DateFormatConverter patterns. The invoice nests a FactureManuelleRecevabilite, a
 * Professionnel, a Patient and a list of FactureManuellePaiement, each mapped by its own class.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils.Json;
using System;
using System.Collections.Generic;

namespace DorleMex.Moneo.Commun.Model
{
    public class FactureManuelle
    {
        [JsonProperty(PropertyName = "idExterne")]
        public string IdExterne { get; set; }

        [JsonProperty(PropertyName = "numeroAttestation")]
        public int? NumeroAttestation { get; set; }

        [JsonProperty(PropertyName = "numeroControleExterne")]
        public int? NumeroControleExterne { get; set; }

        [JsonProperty(PropertyName = "typeFacture")]
        public string TypeFacture { get; set; }

        /// <summary>
        /// DateFormatConverter receives "yyyy-MM-dd", a pattern with no time of day, unlike the "o"
        /// pattern given to the timestamp properties further down.
        /// </summary>
        [JsonProperty(PropertyName = "dateFacture")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateFacture { get; set; }

        /// <summary>
        /// Not nullable, so a JSON object without montantTotal reads as 0, and 0 is written when
        /// nothing was set.
        /// </summary>
        [JsonProperty(PropertyName = "montantTotal")]
        public int MontantTotal { get; set; }

        [JsonProperty(PropertyName = "recevabilite")]
        public FactureManuelleRecevabilite Recevabilite { get; set; }

        /// <summary>
        /// "o" is the .NET round-trip pattern, which keeps fractional seconds and the offset or
        /// kind of the value, unlike the date-only pattern on DateFacture.
        /// </summary>
        [JsonProperty(PropertyName = "dateHeureConciliation")]
        [JsonConverter(typeof(DateFormatConverter), "o")]
        public DateTime? DateHeureConciliation { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "categorie")]
        public string Categorie { get; set; }

        [JsonProperty(PropertyName = "sousCategorie")]
        public string SousCategorie { get; set; }

        [JsonProperty(PropertyName = "utilisateurCreation")]
        public string UtilisateurCreation { get; set; }

        [JsonProperty(PropertyName = "professionnel")]
        public Professionnel Professionnel { get; set; }

        [JsonProperty(PropertyName = "patient")]
        public Patient Patient { get; set; }

        /// <summary>
        /// Json.NET leaves this null when paiements is absent, so code that walks the payments must
        /// check for null first.
        /// </summary>
        [JsonProperty(PropertyName = "paiements")]
        public List<FactureManuellePaiement> Paiements { get; set; }

        [JsonProperty(PropertyName = "supprimeLe")]
        [JsonConverter(typeof(DateFormatConverter), "o")]
        public DateTime? SupprimeLe { get; set; }

        [JsonProperty(PropertyName = "dateHeureCreation")]
        [JsonConverter(typeof(DateFormatConverter), "o")]
        public DateTime? DateHeureCreation { get; set; }
    }
}
