/*
 * Exercises the parts of MoneoUtilities that do not go through its REST calls: the web agency URLs
 * and the browser window that shows them, event relaying through the aiguilleur, the history post
 * to an unreachable Service Bus, installing the notification agent from a zipped package, and two
 * local helpers. xUnit builds a new instance for each test, so the constructor runs before every
 * test and each test gets its own Utilitaires. The aiguilleur test must close its connections
 * through a private field. The agent test changes the process-wide current directory, so it must
 * restore it before it deletes its temporary tree.
 */
using CefSharp.WinForms;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using Ionic.Zip;
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Utilitaires = Dorlemex.MoneoUtilities.ComLibrary.MoneoUtilities;

namespace Moneo.Tests
{
    /// <summary>
    /// MoneoUtilities hors API REST : site web de l'agence, aiguilleur, historique vers Service Bus, agent de notification.
    /// </summary>
    public class MoneoUtilitiesServicesTests
    {
        /// <summary>
        /// The tests expect agency 1001 with demo/demo123 to log in; the aiguilleur test also needs
        /// a second, unknown pair to be refused.
        /// </summary>
        private const string Agence = "1001", Utilisateur = "demo", MotDePasse = "demo123";
        private readonly Utilitaires _utilitaires = new Utilitaires();

        public MoneoUtilitiesServicesTests()
        {
            // Runs before every test, because xUnit creates a new class instance per test; every
            // call below expects this to have run first.
            StandIns.Demarrer();
        }

        [Fact]
        public void WebAgence_adresse_avec_jeton_et_fenetre_sur_cette_adresse()
        {
            // The token is read first so the expected URLs can embed it; both URL builders below
            // must reuse this same token for the asserts to hold.
            var jeton = _utilitaires.InitilialiserJeton(Agence, Utilisateur, MotDePasse);
            var adresse = _utilitaires.UrlWebAgenceCompteRecevoir(Agence, Utilisateur, MotDePasse, "1123456");
            // With configured base B, the expected text is B +
            // "agence/1001/compte-recevoir?token=" + jeton + "&licence=1123456", so the configured
            // base must end with a slash.
            Assert.Equal(ConfigurationManager.AppSettings["urlMoneo_WebAgence"] + "agence/1001/compte-recevoir?token=" + jeton + "&licence=1123456", adresse);
            Assert.EndsWith("/agence/1001/facture/F-9/evenements?token=" + jeton, _utilitaires.UrlWebAgenceFactureEvents(Agence, Utilisateur, MotDePasse, "F-9"));

            string adresseAffichee = null;
            // Runs on each idle tick of the message loop while the dialog is shown. Once a form is
            // open, it records its ChromiumWebBrowser address and closes the form, which lets the
            // dialog call below return. Single() throws if the form holds no browser or more than
            // one.
            EventHandler fermer = (s, e) =>
            {
                var fenetre = Application.OpenForms.Cast<Form>().FirstOrDefault();
                // Idle can fire before the window exists; returning here just waits for a later
                // tick.
                if (fenetre == null) return;
                adresseAffichee = fenetre.Controls.OfType<ChromiumWebBrowser>().Single().Address;
                fenetre.Close();
            };
            Application.Idle += fermer;
            try
            {
                _utilitaires.ShowCompteRecevoirDialog(Agence, Utilisateur, MotDePasse, "1123456");
            }
            finally
            {
                // Removed in finally so that a failing dialog does not leave the handler attached
                // to the static Idle event for later tests.
                Application.Idle -= fermer;
            }
            Assert.Equal(adresse, adresseAffichee);
            // CefSharp is shut down only after the window is closed, and the test checks that it
            // reports itself uninitialised.
            _utilitaires.ShutdownCefSharp();
            Assert.False(CefSharp.Cef.IsInitialized);
        }

        /// <summary>
        /// Polls up to 50 times, 200 ms apart (about 10 s), running the optional action before each
        /// read. It returns the first non-null event, or null on timeout, in which case the
        /// caller's next member access fails.
        /// </summary>
        private static EvenementMoneoEventArgs Attendre(Func<EvenementMoneoEventArgs> lire, Action pendant = null)
        {
            for (var essai = 0; essai < 50; essai++)
            {
                pendant?.Invoke();
                var evenement = lire();
                if (evenement != null) return evenement;
                Thread.Sleep(200);
            }
            return null;
        }

        /// <summary>
        /// Poste un événement à l'aiguilleur pour idDestinataire; vrai s'il a été relayé à une connexion.
        /// </summary>
        private static bool Envoyer(string idDestinataire, string evenement)
        {
            // Only the port of the configured aiguilleur URL is taken from it.
            var port = new Uri(ConfigurationManager.AppSettings["urlMoneo_ServiceAiguilleur"]).Port;
            // The body is built by concatenation, so evenement must already be JSON text. Success
            // means the reply is exactly {"envoyes":1}; any other reply gives false.
            return Hote.Poster(port, "evenement", "{\"idDestinataire\":\"" + idDestinataire + "\",\"evenement\":" + evenement + "}") == "{\"envoyes\":1}";
        }

        [Fact]
        public void Aiguilleur_relaie_les_evenements_au_destinataire_et_refuse_un_mauvais_jeton()
        {
            _utilitaires.ConnectToAiguilleur(Agence, Utilisateur, MotDePasse, "poste-7");
            // Le premier événement part dès que la connexion a rejoint son destinataire
            for (var essai = 0; essai < 50 && !Envoyer("poste-7", "{\"nom\":\"lotComplete\",\"idAgence\":\"1001\",\"operation\":\"maj\"}"); essai++) Thread.Sleep(200);
            // Events are pulled: EvenementMoneorHandler returns the next received event, or null
            // when none is waiting, which is what the later Null asserts rely on.
            var evenement = Attendre(_utilitaires.EvenementMoneorHandler);
            Assert.Equal("lotComplete", evenement.Nom);
            Assert.Equal("1001", evenement.IdAgence);

            // Un événement pour un autre poste n'arrive pas; le suivant pour ce poste, oui
            Envoyer("poste-9", "{\"nom\":\"autrePoste\"}");
            // Gives a misrouted event time to arrive before asserting that none did; the Null
            // check is only as strong as this wait.
            Thread.Sleep(500);
            Assert.Null(_utilitaires.EvenementMoneorHandler());
            Assert.True(Envoyer("poste-7", "{\"nom\":\"factureModifiee\",\"idAgence\":\"1001\",\"operation\":\"supprimer\"}"));
            evenement = Attendre(_utilitaires.EvenementMoneorHandler);
            Assert.Equal("factureModifiee", evenement.Nom);
            Assert.Equal("supprimer", evenement.Operation);
            // Nothing is left waiting, so each relayed event was handed out once.
            Assert.Null(_utilitaires.EvenementMoneorHandler());

            // A second instance with unknown credentials reports the refusal as an event named
            // Erreur, not as an exception.
            var refuse = new Utilitaires();
            refuse.ConnectToAiguilleur("2002", "inconnu", "mauvais", "poste-8");
            var erreur = Attendre(refuse.EvenementMoneorHandler);
            Assert.Equal("Erreur", erreur.Nom);
            Deconnecter(_utilitaires);
            Deconnecter(refuse);
        }

        /// <summary>
        /// MoneoUtilities n'offre pas de déconnexion : on ferme la connexion de l'aiguilleur pour que le processus de test puisse finir.
        /// </summary>
        private static void Deconnecter(Utilitaires utilitaires)
        {
            ((IDisposable)typeof(Utilitaires).GetField("_moneoAiguilleur", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(utilitaires)).Dispose();
        }

        [Fact]
        public void Historique_vers_Service_Bus_injoignable_retourne_l_erreur()
        {
            // The method returns the error as text instead of throwing, and the assert looks only
            // for the exception type name inside it.
            var erreur = _utilitaires.PostFacturesHistorique("Endpoint=sb://127.0.0.1/;SharedAccessKeyName=envoi;SharedAccessKey=Y2xl", new HistoriqueFactures { IdAgence = Agence });
            Assert.Contains("ServiceBusCommunicationException", erreur);
        }

        [Fact]
        public void Agent_de_notification_installe_le_paquet_et_ignore_un_paquet_absent()
        {
            // A unique root under the temp folder. The current directory becomes its Hote child,
            // and the asserts show the agent's Packages and Exec folders sit beside Hote, under
            // the root.
            var racine = Path.Combine(Path.GetTempPath(), "agent-" + Guid.NewGuid().ToString("N"));
            var courant = Path.Combine(racine, "Hote");
            Directory.CreateDirectory(courant);
            var ancien = Directory.GetCurrentDirectory();
            // The current directory is process-wide, so it is restored in finally before the tree
            // is deleted.
            Directory.SetCurrentDirectory(courant);
            try
            {
                // With no package present, the call returns without creating Exec.
                _utilitaires.UpdateAgentNotification();
                Assert.False(Directory.Exists(Path.Combine(racine, "Exec")));

                // Les chemins de l'agent sont écrits à la Windows : on les crée tels que le code les forme ici.
                var paquets = Path.Combine(racine, "Packages\\AgentNotification");
                Directory.CreateDirectory(paquets);
                // Version.txt holds key=value lines; File names the zip, in the same folder, to
                // install.
                File.WriteAllText(Path.Combine(racine, "Packages\\AgentNotification\\Version.txt"), "File=agent.zip" + Environment.NewLine + "ProductName=Agent 2.0");
                using (var zip = new ZipFile())
                {
                    // The AgentNotification/ prefix of the entry is what places the exe under
                    // Exec\AgentNotification after extraction.
                    zip.AddEntry("AgentNotification/Moneo.Client.Notification.Agent.exe", "agent");
                    zip.Save(Path.Combine(paquets, "agent.zip"));
                }

                _utilitaires.UpdateAgentNotification();
                Assert.Equal("agent", File.ReadAllText(Path.Combine(racine, "Exec", "AgentNotification", "Moneo.Client.Notification.Agent.exe")));
            }
            finally
            {
                Directory.SetCurrentDirectory(ancien);
                // Recursive delete removes Hote, Packages and Exec together.
                Directory.Delete(racine, true);
            }
        }

        [Fact]
        public void Utilitaires_locaux()
        {
            // The well-known MD5 digest of "abc", as 32 lowercase hex digits.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", _utilitaires.Md5Hash("abc"));
            // Exact text and order of the comma-joined statuses that count as not yet billed.
            Assert.Equal("creee,prefacturee,enTraitement", _utilitaires._StatutsPresencesNonFacturees());
        }
    }
}
