/*
 * Holds the settings that the Azure, ImAlive, Moneo and Newrelic inspection settings share, each
 * bound to a JSON key: a type string, an active flag, username/password or API token credentials,
 * and the delay between inspections in milliseconds, stored as a double.
 */
using Newtonsoft.Json;
using System;

namespace DorleMex.Moneo.Commun.Model.Inspecteur
{
    public class DossierEnquete
    {
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "actif")]
        public bool Actif { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }

        [JsonProperty(PropertyName = "apiToken")]
        public string ApiToken { get; set; }

        [JsonProperty(PropertyName = "delaiEnqueteMilliseconde")]
        public double DelaiEnqueteMilliseconde { get; set; }
    }

}
