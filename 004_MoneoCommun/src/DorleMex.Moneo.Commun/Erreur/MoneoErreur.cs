/*
 * Models an error payload read from JSON, with a status, a bilingual title, a message type and a
 * list of bilingual messages, and renders it as French-only text. Parse(string) tries to
 * deserialize the text. If the result is null or deserialization throws, the raw text becomes the
 * payload's only message. Parse(Exception) sends the exception message through Parse(string) and
 * takes the HTTP code of an HttpException as the status. It can also append inner-exception
 * messages through the recursive ParseInnerException. GetMessage concatenates the renderings of an
 * exception and of each inner exception in turn.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System;
using System.Web;

namespace DorleMex.Moneo.Commun.Erreur
{
    public class MessageDetail
    {
        [JsonProperty(PropertyName = "fr")]
        public string Fr { get; set; }

        [JsonProperty(PropertyName = "en")]
        public string En { get; set; }

        /// <summary>
        /// Only the French text is rendered, followed by a newline. A null or blank Fr gives an
        /// empty string, so English-only entries disappear from the output.
        /// </summary>
        public override string ToString()
        {
            if (String.IsNullOrWhiteSpace(this.Fr))
            {
                return String.Empty;
            }
            return String.Format("{0}\n", this.Fr);
        }
    }

    public class Message
    {
        /// <summary>
        /// The French and English texts are wrapped into a new MessageDetail, which is serialized
        /// under the "message" key.
        /// </summary>
        public Message(String fr, String en)
        {
            this.MessageDetail = new MessageDetail()
            {
                Fr = fr,
                En = en
            };
        }

        [JsonProperty(PropertyName = "message")]
        public MessageDetail MessageDetail { get; set; }

        public override string ToString()
        {
            return this.MessageDetail.ToString();
        }
    }

    public class MoneoErreur
    {
        /// <summary>
        /// These defaults make ToString on a new instance return an empty string, and give the
        /// Parse fallbacks a non-null Data list to add to.
        /// </summary>
        public MoneoErreur()
        {
            Status = String.Empty;
            TypeMessage = String.Empty;
            Data = new List<Message>();
            Titre = new MessageDetail();
        }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        [JsonProperty(PropertyName = "message")]
        public MessageDetail Titre { get; set; }

        [JsonProperty(PropertyName = "typeMessage")]
        public string TypeMessage { get; set; }

        [JsonProperty(PropertyName = "data")]
        public List<Message> Data { get; set; }

        /// <summary>
        /// Parts are appended in a fixed order: title, Status line, Type line, then each Data
        /// message. Example: Fr title "Échec", Status "404", no type and one message "x" gives
        /// "Échec\nStatus: 404\nx\n".
        /// </summary>
        public override string ToString()
        {
            StringBuilder message = new StringBuilder();

            if (Titre != null && !String.IsNullOrWhiteSpace(Titre.Fr))
            {
                message.AppendFormat("{0}", Titre.ToString());
            }
            if (!String.IsNullOrWhiteSpace(Status))
            {
                message.AppendFormat("Status: {0}\n", Status);
            }
            if (!String.IsNullOrWhiteSpace(TypeMessage))
            {
                message.AppendFormat("Type: {0}\n", TypeMessage);
            }
            Data.ForEach(delegate (Message m)
            {
                message.Append(m.ToString());
            });

            return message.ToString();
        }

        public static MoneoErreur Parse(string value)
        {
            try
            {
                MoneoErreur moneoErreur = JsonConvert.DeserializeObject<MoneoErreur>(value);
                if (moneoErreur == null)
                {
                    moneoErreur = new MoneoErreur();
                    // Text that deserializes to null, such as the literal null, is kept as a
                    // single French message.
                    moneoErreur.Data.Add(new Message(value, String.Empty));
                }
                return moneoErreur;
            }
            catch
            {
                MoneoErreur moneoErreur = new MoneoErreur();
                // Text that is not valid JSON for this shape is kept as is, as a single French
                // message.
                moneoErreur.Data.Add(new Message(value, String.Empty));
                return moneoErreur;
            }
        }

        public static MoneoErreur Parse(Exception ex, bool includeInnerException = false)
        {
            try
            {
                MoneoErreur moneoErreur = Parse(ex.Message);
                if (ex is HttpException)
                {
                    moneoErreur.Status = ((HttpException)ex).GetHttpCode().ToString();
                }

                // Inner messages are added after the outer entries. An inner HttpException
                // overwrites the status, so the deepest one wins.
                if (includeInnerException && ex.InnerException != null)
                {
                    ParseInnerException(ex.InnerException, moneoErreur);
                }
                return moneoErreur;
            }
            catch
            {
                MoneoErreur moneoErreur = new MoneoErreur();
                moneoErreur.Data.Add(new Message(ex.Message, String.Empty));
                return moneoErreur;
            }
        }

        public static void ParseInnerException(Exception ex, MoneoErreur moneoErreur)
        {
            if (ex == null)
            {
                return;
            }

            // Each level adds its message before recursing, so Data runs from outer to inner
            // exception.
            moneoErreur.Data.Add(new Message(ex.Message, String.Empty));

            if (ex is HttpException)
            {
                moneoErreur.Status = ((HttpException)ex).GetHttpCode().ToString();
            }

            ParseInnerException(ex.InnerException, moneoErreur);
        }

        public static string GetMessage(Exception ex)
        {
            // Parse is called without the inner-exception flag, and recursion handles the chain,
            // so each level is rendered separately and appended outer first.
            string message = MoneoErreur.Parse(ex).ToString();
            if(ex.InnerException != null)
            {
                message += GetMessage(ex.InnerException);
            
            }
            return message;
        }
    }
}
