/*
 * Holds the settings for one Azure inspection. The fields are read from JSON through the
 * Newtonsoft property names: the tenant, subscription and resource group to query, the Service Bus
 * namespace and its queues, the SQL server and database, an App Service filter, mail options and
 * an alert delay. Because it extends DossierEnquete, the type, active flag, credentials and
 * inspection delay arrive in the same JSON object.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorleMex.Moneo.Commun.Model.Inspecteur
{
    public class DossierAzure : DossierEnquete
    {
        [JsonProperty(PropertyName = "tenantId")]
        public string TenantId { get; set; }

        [JsonProperty(PropertyName = "subscriptionId")]
        public string SubscriptionId { get; set; }

        [JsonProperty(PropertyName = "resourceGroup")]
        public string ResourceGroup { get; set; }

        [JsonProperty(PropertyName = "serviceBusNamespace")]
        public string ServiceBusNamespace { get; set; }


        [JsonProperty(PropertyName = "sqlServerName")]
        public string SqlServerName { get; set; }

        [JsonProperty(PropertyName = "sqlDatabaseName")]
        public string SqlDatabaseName { get; set; }

        [JsonProperty(PropertyName = "filtreAppService")]
        public string FiltreAppService { get; set; }

        [JsonProperty(PropertyName = "nomFichierTemplateCourriel")]
        public string NomFichierTemplateCourriel { get; set; }

        [JsonProperty(PropertyName = "envoyerCourrielSupport")]
        public bool EnvoyerCourrielSupport { get; set; }

        [JsonProperty(PropertyName = "queues")]
        public List<DossierQueue> Queues { get; set; }

        [JsonProperty(PropertyName = "delaiAlerteMilliseconde")]
        public long DelaiAlerteMilliseconde { get; set; }
    }

    public class DossierQueue
    {

        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }

        /// <summary>
        /// Per-queue message threshold; it is a plain int, so a queue entry without this key reads
        /// as 0.
        /// </summary>
        [JsonProperty(PropertyName = "seuilMaximumMessage")]
        public int SeuilMaximumMessage { get; set; }
    }
}
