/*
 * Result of probing one component: the Composante settings echoed back, the instances found, and a
 * MoneoErreur slot for an error, all keyed for JSON.
 */
using System.Collections.Generic;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model.Inspecteur.Resultat
{
    public class ResultatImAlive
    {
        [JsonProperty(PropertyName = "composante")]
        public Composante Composante { get; set; }

        [JsonProperty(PropertyName = "instances")]
        public List<Instance> Instances { get; set; }

        [JsonProperty(PropertyName = "moneoErreur")]
        public Erreur.MoneoErreur MoneoErreur { get; set; }
    }  
}
