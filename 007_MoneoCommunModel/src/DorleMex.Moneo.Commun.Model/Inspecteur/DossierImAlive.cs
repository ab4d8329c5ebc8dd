/*
 * Extends the Azure inspection settings with an agency id and a list of components to probe. Each
 * Composante names a component and gives its address either as a Uri BaseAddress or as a string
 * Url, along with its own credentials.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace DorleMex.Moneo.Commun.Model.Inspecteur
{
    public class DossierImAlive : DossierAzure
    {
        [JsonProperty(PropertyName = "idAgence")]
        public string IdAgence { get; set; }

        [JsonProperty(PropertyName = "composantes")]
        public List<Composante> Composantes { get; set; }

    }

    public class Composante
    {
        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }


        [JsonProperty(PropertyName = "baseAddress")]
        public Uri BaseAddress { get; set; }

        [JsonProperty(PropertyName = "url")]
        public string Url { get; set; }


        /// <summary>
        /// Expected number of running instances; it is an int, so it reads as 0 when the JSON omits
        /// it.
        /// </summary>
        [JsonProperty(PropertyName = "nombreInstanceAttendue")]
        public int NombreInstanceAttendue { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }
    }
}
