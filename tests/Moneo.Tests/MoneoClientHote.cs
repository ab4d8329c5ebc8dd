using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using DorleMex.Moneo.Client;
using DorleMex.Moneo.Client.DataSource;
using DorleMex.Moneo.Client.Model;
using DorleMex.Moneo.Commun.DataSource.Requete;
using RouteMoneo = DorleMex.Moneo.Commun.DataSource.Route.Moneo;
using ValidationServeur = DorleMex.Moneo.Commun.Model.Validation.Validation;

namespace Moneo.Tests
{
    /// <summary>
    /// La part de l'hôte dans les tests de MoneoClient : ses comptes et ses arguments d'initialisation, la remise
    /// à zéro des stand-ins (Moneo 5080, Dorlemex 5081) et de sa base Firebird, et la publication de validations.
    /// La session Moneo et Dorlemex du client est statique (une par processus) : un hôte neuf se fait dans un
    /// domaine d'application à part (<see cref="HoteIsole"/>).
    /// </summary>
    public static class Hote
    {
        /// <summary>
        /// The single account used everywhere. Publier opens the server session with these same
        /// three values.
        /// </summary>
        public const string Agence = "1001", Utilisateur = "demo", MotDePasse = "demo123";
        public const int PortMoneo = 5080, PortDorlemex = 5081;

        /// <summary>
        /// The Dorlemex password defaults to the Moneo one. Passing a null password together with a
        /// token exercises token login.
        /// </summary>
        public static MoneoClientInitArguments Arguments(bool validation, bool referentiel, string motDePasse = MotDePasse, string jeton = null, string motDePasseDorlemex = MotDePasse)
            => new MoneoClientInitArguments
            {
                FonctionValidationMoneoEstActive = validation,
                FonctionReferentielMoneoEstActive = referentiel,
                Credential = new Credential
                {
                    MoneoCredential = new MoneoCredential { IdAgence = Agence, Username = Utilisateur, Password = motDePasse, Token = jeton },
                    DorlemexCredential = new DorlemexCredential { ClientCode = "DEMO", Username = Utilisateur, Password = motDePasseDorlemex }
                },
                Station = new Station { Id = 7, Nom = "POSTE-7", ApplicationInstance = "Moneo.Tests" }
            };

        /// <summary>Un client initialisé avec la validation (la session Moneo du processus est ouverte au besoin).</summary>
        public static MoneoClient Demarrer()
        {
            var client = new MoneoClient();
            client.Initialiser(Arguments(true, false));
            return client;
        }

        /// <summary>Remet le magasin du stand-in à son fichier de données.</summary>
        public static void ReinitialiserStandIn(int port) => Poster(port, "_stub/reset", "{}");

        /// <summary>
        /// Unlike Poster, this does not start the stub servers, so they must already be running.
        /// </summary>
        public static string Telecharger(int port, string chemin)
        {
            using (var web = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                return web.DownloadString($"http://127.0.0.1:{port}/{chemin}");
        }

        public static string Poster(int port, string chemin, string json)
        {
            // Starts the stub servers first, so a reset can be posted before any test constructor
            // has run.
            StandIns.Demarrer();
            using (var web = new WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                return web.UploadString($"http://127.0.0.1:{port}/{chemin}", json);
            }
        }

        /// <summary>Stand-in Moneo remis à zéro, validations données publiées (nouvelle version), cache local de l'hôte vidé.</summary>
        public static void Publier(params ValidationServeur[] validations)
        {
            // The reset comes first, so published validations are added to the data file's set
            // rather than to an earlier test's set. The session must be open before posting.
            ReinitialiserStandIn(PortMoneo);
            RouteMoneo.OuvertureDeSession(Utilisateur, MotDePasse, Agence);
            // With nothing to publish, no publish call is made, so the server version stays at the
            // data file's value (J02 expects 2).
            if (validations.Length > 0)
            {
                RouteMoneo.PostValidations(new PostValidationLotRequete { validations = validations });
                RouteMoneo.PostPublier();
            }
            // Detail tables are emptied before VALIDATION. The version is set back to '0' so the
            // next Demarrer fetches every validation again.
            Executer("DELETE FROM VALIDATIONCODEFACT", "DELETE FROM VALIDATIONELEM", "DELETE FROM VALIDATIONSECTACT",
                "DELETE FROM VALIDATIONLOCALITE", "DELETE FROM VALIDATION", "UPDATE MEDPARM SET VALEUR = '0' WHERE ID_MEDPARM = 'VERSION_VALIDATION'");
        }

        /// <summary>Stand-in Dorlemex remis à zéro ; références locales vidées, sans version ni verrou.</summary>
        public static void ReinitialiserReferences()
        {
            ReinitialiserStandIn(PortDorlemex);
            // Emptying VERROU clears any lock left by an earlier run. A null NOVERSION forces a
            // full reload of each reference source.
            Executer("DELETE FROM CODEDIAG", "DELETE FROM REFERANT", "DELETE FROM RAMQERRORMESSAGE", "DELETE FROM VERROU", "UPDATE REFERENCESOURCE SET NOVERSION = NULL");
        }

        public static void Executer(params string[] requetes)
        {
            // All statements share one connection and run in the order given.
            using (var connexion = DataBase.Connection)
                foreach (var sql in requetes)
                    using (var commande = connexion.CreateCommand())
                    {
                        commande.CommandText = sql;
                        commande.ExecuteNonQuery();
                    }
        }

        /// <summary>La première colonne de chaque ligne, en texte.</summary>
        public static List<string> Lire(string sql)
        {
            var valeurs = new List<string>();
            using (var connexion = DataBase.Connection)
            using (var commande = connexion.CreateCommand())
            {
                commande.CommandText = sql;
                using (var lecteur = commande.ExecuteReader())
                    while (lecteur.Read())
                        valeurs.Add(Convert.ToString(lecteur.GetValue(0)).Trim());
            }
            return valeurs;
        }
    }

    /// <summary>Ce qu'un hôte neuf voit après <c>Initialiser</c>.</summary>
    [Serializable]
    public class EtatHote
    {
        public string Statut, MessageMoneo, MessageDorlemex;
        public bool EchecMoneo, EchecDorlemex, MajReferencesEstActive, SessionMoneoOuverte, JetonDorlemexObtenu;
        public int VersionServeur, NombreFactures;
    }

    /// <summary>
    /// Un hôte neuf, comme un nouveau processus : un domaine d'application à part où la session statique du client
    /// (Moneo, Dorlemex) est vierge. Il garde son MoneoClient d'un appel à l'autre.
    /// </summary>
    public sealed class HoteIsole : MarshalByRefObject
    {
        /// <summary>
        /// Kept between calls, so J01 can show that the same client recovers after a refused login.
        /// </summary>
        private MoneoClient _client;

        public static T Executer<T>(Func<HoteIsole, T> action)
        {
            // Reuses the current setup, so the new domain loads the same assemblies and
            // configuration.
            var domaine = AppDomain.CreateDomain("hote", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // Since HoteIsole is a MarshalByRefObject, this returns a proxy, and every call on
                // it runs inside the new domain.
                return action((HoteIsole)domaine.CreateInstanceAndUnwrap(typeof(HoteIsole).Assembly.FullName, typeof(HoteIsole).FullName));
            }
            finally
            {
                // Unloading in finally discards the domain's static session even when the action
                // throws.
                AppDomain.Unload(domaine);
            }
        }

        public EtatHote Initialiser(bool validation, bool referentiel, string motDePasse = Hote.MotDePasse, string jeton = null, string motDePasseDorlemex = Hote.MotDePasse)
        {
            _client = _client ?? new MoneoClient();
            var arguments = Hote.Arguments(validation, referentiel, motDePasse, jeton, motDePasseDorlemex);
            _client.Initialiser(arguments);
            int factures;
            try
            {
                // Listing invoices shows whether the client is actually usable. Any failure is
                // reported as -1 instead of throwing.
                factures = _client.MoneoControleur.GetFactures(new DorleMex.Moneo.Client.DataSource.Requete.GetFacturesRequete()).FacturesCount();
            }
            catch (Exception)
            {
                factures = -1;
            }
            // The Dorlemex token is requested only when reference updates are active. The && skips
            // the call otherwise.
            return new EtatHote
            {
                Statut = _client.Statut,
                EchecMoneo = _client.MoneoApiAuthentificationFailed,
                MessageMoneo = _client.MoneoApiAuthentificationFailedErrorMessage,
                EchecDorlemex = _client.DorlemexApiAuthentificationFailed,
                MessageDorlemex = _client.DorlemexApiAuthentificationFailedErrorMessage,
                MajReferencesEstActive = _client.MajReferencesEstActive,
                SessionMoneoOuverte = RouteMoneo.IsInit,
                JetonDorlemexObtenu = _client.MajReferencesEstActive && Dorlemex.Commun.DataSource.Route.DorlemexApi.ObtenirJetonAuthentification(new Dorlemex.Commun.DataSource.Requete.RequeteBase()),
                VersionServeur = arguments.ValidationVersionServeur,
                NombreFactures = factures
            };
        }
    }
}
