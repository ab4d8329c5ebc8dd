/*
 * Serializes an object to compact JSON and sends it as one UTF-8 message, with the given content
 * type, to a Service Bus queue. A new queue client is opened and then closed on every call.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Azure.ServiceBus.Core;
using Microsoft.Azure.ServiceBus;
using Newtonsoft.Json;

namespace Dorlemex.MoneoUtilities.ComLibrary.DataSource
{
    public class AzureServiceBus
    {
        public static async Task SendQueue(string serviceBusConnectionString, string queueName, string contentType, object data)
        {
            IQueueClient _queueClient = new QueueClient(serviceBusConnectionString, queueName);
            // Properties whose value is null are left out of the JSON instead of being written as
            // null.
            JsonSerializerSettings settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
            var body = JsonConvert.SerializeObject(data, Formatting.None, settings);

            var message = new Message(Encoding.UTF8.GetBytes(body));
            message.ContentType = contentType;
            await _queueClient.SendAsync(message);
            await _queueClient.CloseAsync();
        }
    }
}
