/*
 * Describes what an Azure inspection returns, as objects that Newtonsoft maps to and from JSON.
 * ResultatAzure gathers a list of Service Bus queue results, a list of web job results, one
 * database result and a MoneoErreur slot for an error. Queue results nest their properties and
 * then the active and dead-letter counts. Web job results nest their properties and then the
 * latest run. The database result nests metrics, and each metric holds a name and series of
 * timestamped averages. Date fields pass DateFormatConverter the argument "o", which in .NET names
 * the round-trip date format.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DorleMex.Moneo.Commun.Utils.Json;
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;

namespace DorleMex.Moneo.Commun.Model.Inspecteur.Resultat
{
    public class ResultatAzure
    {

        [JsonProperty(PropertyName = "queues")]
        public List<ResultatQueue> Queues { get; set; }

        /// <summary>
        /// The C# property is WebJob but the JSON key is webJobs; only the JsonProperty name
        /// decides the wire format, so renaming the property leaves the JSON unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "webJobs")]
        public List<ResultatWebJob> WebJob { get; set; }

        [JsonProperty(PropertyName = "database")]
        public ResultatDatabase Database { get; set; }

        /// <summary>
        /// Error slot beside the results; nothing in this model stops it being set together with
        /// queues, web jobs or the database.
        /// </summary>
        [JsonProperty(PropertyName = "moneoErreur")]
        public Erreur.MoneoErreur MoneoErreur { get; set; }

    }

    public class ResultatQueue
    {

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }


        /// <summary>
        /// Nullable, so a queue result can leave the threshold out; null stays distinct from a
        /// threshold of 0, unlike the int in DossierQueue.
        /// </summary>
        [JsonProperty(PropertyName = "seuilMaximumMessage")]
        public int? SeuilMaximumMessage { get; set; }


        /// <summary>
        /// DateTimeOffset keeps the offset, so the serialized text carries the zone along with the
        /// instant.
        /// </summary>
        [JsonProperty(PropertyName = "dateHeureResultat")]
        [JsonConverter(typeof(DateFormatConverter), "o")]
        public DateTimeOffset DateHeureResultat { get; set; }


        [JsonProperty(PropertyName = "properties")]
        public ResultatQueueProperties Properties { get; set; }

    }

    public class ResultatQueueProperties
    {
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Nullable counts let a missing messageCount stay null instead of reading as zero.
        /// </summary>
        [JsonProperty(PropertyName = "messageCount")]
        public int? MessageCount { get; set; }

        /// <summary>
        /// The C# name is singular, CountDetail, while the JSON key is countDetails.
        /// </summary>
        [JsonProperty(PropertyName = "countDetails")]
        public ResultatQueueCountDetail CountDetail { get; set; }



    }

    public class ResultatQueueCountDetail
    {
        [JsonProperty(PropertyName = "activeMessageCount")]
        public int? ActiveMessageCount { get; set; }
        [JsonProperty(PropertyName = "deadLetterMessageCount")]
        public int? DeadLetterMessageCount { get; set; }
    }


    public class ResultatWebJob
    {

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }


        [JsonProperty(PropertyName = "location")]
        public string Location { get; set; }

        [JsonProperty(PropertyName = "properties")]
        public ResultatWebJobProperties Properties { get; set; }
    }

    public class ResultatWebJobProperties
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// This key uses snake case, latest_run, unlike the camel case keys elsewhere; start_time
        /// and end_time below use the same form.
        /// </summary>
        [JsonProperty(PropertyName = "latest_run")]
        public ResultatWebJobLatestRun LatestRun { get; set; }

    }
    public class ResultatWebJobLatestRun
    {
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        [JsonProperty(PropertyName = "start_time")]
        [JsonConverter(typeof(DateFormatConverter), "o")]
        public DateTimeOffset StartTime { get; set; }

        [JsonProperty(PropertyName = "end_time")]
        [JsonConverter(typeof(DateFormatConverter), "o")]
        public DateTimeOffset EndTime { get; set; }

        /// <summary>
        /// No converter is attached here, so Newtonsoft uses its default TimeSpan text, for example
        /// 00:01:30 for ninety seconds.
        /// </summary>
        [JsonProperty(PropertyName = "duration")]
        public TimeSpan Duration { get; set; }
    }

    public class ResultatDatabase
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }


        [JsonProperty(PropertyName = "location")]
        public string Location { get; set; }


        [JsonProperty(PropertyName = "startTime")]
        [JsonConverter(typeof(DateFormatConverter), "o")]
        public DateTimeOffset StartTime { get; set; }

        [JsonProperty(PropertyName = "endTime")]
        [JsonConverter(typeof(DateFormatConverter), "o")]
        public DateTimeOffset EndTime { get; set; }

        /// <summary>
        /// Kept as raw text, unlike Duration above, so it is never parsed into a TimeSpan.
        /// </summary>
        [JsonProperty(PropertyName = "interval")]
        public string Interval { get; set; }

        /// <summary>
        /// Holds one entry per metric returned for the database, despite the singular name.
        /// </summary>
        [JsonProperty(PropertyName = "metric")]
        public List<ResultatDatabaseMetric> Metric { get; set; }
      
    }

    public class ResultatDatabaseMetric
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "unit")]
        public string Unit { get; set; }

        [JsonProperty(PropertyName = "name")]
        public ResultatMetricName Name { get; set; }

        [JsonProperty(PropertyName = "timeseries")]
        public List<ResultatTimeSeries> TimeSeries { get; set; }

        /// <summary>
        /// Empty public constructor; since no other constructor is declared, it is the one
        /// Newtonsoft calls before filling the properties.
        /// </summary>
        public ResultatDatabaseMetric()
        {

        }
    }

    public class ResultatMetricName
    {
        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }

        public ResultatMetricName()
        {

        }
    }

    public class ResultatTimeSeries
    {
        [JsonProperty(PropertyName = "data")]
        public List<ResultatTimeSerie> Data { get; set; }

        public ResultatTimeSeries()
        {

        }

    }

    public class ResultatTimeSerie
    {
        [JsonProperty(PropertyName = "timestamp")]
        [JsonConverter(typeof(DateFormatConverter), "o")]
        public DateTimeOffset Timestamp { get; set; }

        /// <summary>
        /// Lowercase C# name; the attribute fixes the JSON key as average either way. It is a
        /// double, so a missing value reads as 0.
        /// </summary>
        [JsonProperty(PropertyName = "average")]
        public double average { get; set; }

        public ResultatTimeSerie()
        {

        }
    }
}
