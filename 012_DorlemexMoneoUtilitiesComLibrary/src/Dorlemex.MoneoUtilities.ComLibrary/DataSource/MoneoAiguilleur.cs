/*
 * Connects to a Socket.IO service and relays what it pushes through the single
 * EvenementMoneoHandler event. The service URL comes from app settings, and the token and
 * recipient id go in the query string. Start must be called first: it builds the socket, attaches
 * every handler and only then connects, so the connect event cannot be missed. Socket errors,
 * connection failures and timeouts, and payloads that cannot be deserialized all turn into events
 * named "Erreur" that carry an ErreurMoneo. Dispose closes the socket if Start created one.
 */
namespace Dorlemex.MoneoUtilities.ComLibrary.DataSource
{
    using Quobject.SocketIoClientDotNet.Client;
    using Newtonsoft.Json;
    using System;
    using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
    using System.Configuration;

    public class MoneoAiguilleur : IDisposable
    {
        /// <summary>
        /// Read once for the type and shared by all instances; AppSettings gives null when the key
        /// is absent.
        /// </summary>
        private static string urlServiceAiguilleur = ConfigurationManager.AppSettings["urlMoneo_ServiceAiguilleur"];

        private bool _connected = false;
        public bool Connected
        {
            get
            {
                return _connected;
            }
        }

        public event EventHandler<EvenementMoneoEventArgs> EvenementMoneoHandler;
        private Socket _socket = null;

        public MoneoAiguilleur()
        {
        }

        public void Start(string token, string idDestinataire)
        {
            // AutoConnect is off so handlers can be attached before connecting; Reconnection is
            // off, so a dropped link stays down until Start is called again.
            Quobject.SocketIoClientDotNet.Client.IO.Options socketOptions = new Quobject.SocketIoClientDotNet.Client.IO.Options()
            {
                IgnoreServerCertificateValidation = false,
                AutoConnect = false,
                Upgrade = false,
                // WebSocket seulement : en long-polling (EngineIoClientDotNet 1.0.5 sous Mono), chaque nouvelle requête part avant que
                // la réponse de la précédente soit fermée et garde une connexion de plus; passé la limite de connexions par serveur
                // (2 par défaut), aucun événement n'arrive.
                Transports = System.Collections.Immutable.ImmutableList.Create(Quobject.EngineIoClientDotNet.Client.Transports.WebSocket.NAME),
                Reconnection = false
            };

            socketOptions.Query = new System.Collections.Generic.Dictionary<string, string>();
            socketOptions.Query.Add("token", token);
            socketOptions.Query.Add("idDestinataire", idDestinataire);

            _socket = IO.Socket(urlServiceAiguilleur, socketOptions);

            // Must precede Connect, or events raised during the handshake would have no listener.
            SetupEventHandler(_socket);

            _socket.Connect();
        }

        private void SetupEventHandler(Socket socket)
        {
            socket.On(Socket.EVENT_ERROR, (e) => {
                ProcessErrorEvent("Erreur inattendue avec l'aiguilleur.", e);
            });

            socket.On(Socket.EVENT_CONNECT, () => {
                // Only this handler changes _connected, and it only ever sets it to true.
                _connected = true;
            });


            socket.On(Socket.EVENT_CONNECT_ERROR, (e) => {
                ProcessErrorEvent("Erreur lors de la connexion à l'aiguilleur.", e);
            });

            socket.On(Socket.EVENT_CONNECT_TIMEOUT, (e) => {
                ProcessErrorEvent("Timeout lors de la connexion à l'aiguilleur.", e);
            });

            socket.On("evenementMoneo", (data) => {
                // The "as" cast yields null for a payload that is not a string; deserializing null
                // then throws, and the catch below reports it as an error event.
                ProcessEvenementMoneo(data as string);
            });
        }

        private void ProcessErrorEvent(string message, object e)
        {
            EvenementMoneoEventArgs args = new EvenementMoneoEventArgs();
            args.Nom = "Erreur";
            args.Erreur = new ErreurMoneo() { Message = message };

            // An Exception is attached as it is; any other payload has its text appended to the
            // message, e.g. "Timeout lors de la connexion à l'aiguilleur." followed by the
            // payload's ToString().
            if (e is Exception)
                args.Erreur.Exception = e as Exception;
            else
                args.Erreur.Message += e.ToString();

            // With no subscriber the error is dropped without a trace.
            if (EvenementMoneoHandler != null)
            {
                EvenementMoneoHandler(this, args);
            }
        }

        private void ProcessEvenementMoneo(string data)
        {
            EvenementMoneoEventArgs args = null;
            // The subscriber call sits inside the try, so an exception thrown by a handler is also
            // reported back as a processing error, with the raw data in the message.
            try
            {
                args = Newtonsoft.Json.JsonConvert.DeserializeObject<EvenementMoneoEventArgs>(data);

                if (EvenementMoneoHandler != null)
                {
                    EvenementMoneoHandler(this, args);
                }
            }
            catch (Exception ex)
            {
                ProcessErrorEvent("Erreur lors du traitement d'un événement Moneo : [" + data + "]", ex);
            }
        }

        public void Dispose()
        {
            // Calling Dispose before Start does nothing, because no socket exists yet.
            if (_socket != null)
            {
                _socket.Close();
            }
        }
    }
}
