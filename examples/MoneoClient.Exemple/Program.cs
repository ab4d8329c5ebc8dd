/*
 * Console host that drives MoneoClient from start to finish. It builds init arguments from the
 * command line and initialises the client with validation and reference data enabled. It then
 * prints the connection state, validates one invoice read from a JSON file and lists the agency's
 * first invoices. Initialiser runs before either controller is used. The process exits with 2 when
 * arguments are missing and with 0 otherwise.
 */
using DorleMex.Moneo.Client;
using DorleMex.Moneo.Client.DataSource.Requete;
using DorleMex.Moneo.Client.Model;
using DorleMex.Moneo.Client.Model.Validation;
using Newtonsoft.Json;
using System;
using System.IO;

namespace MoneoClient.Exemple
{
    /// <summary>
    /// Le rôle de l'hôte : crée MoneoClient, l'initialise (validation et référentiel), valide la facture
    /// du fichier JSON donné en argument (une Facture du modèle client) et liste les factures de l'agence.
    /// Arguments : fichierFacture [idAgence utilisateur motDePasse]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Only the invoice file is required; the agency, user and password fall back to demo
            // defaults.
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage : MoneoClient.Exemple.exe <facture.json> [idAgence utilisateur motDePasse]");
                return 2;
            }
            // Returns argument i when present, else the default. For example, with args {"f.json",
            // "2002"}, Argument(1, "1001") gives "2002" and Argument(2, "demo") gives "demo".
            string Argument(int i, string defaut) => args.Length > i ? args[i] : defaut;
            var utilisateur = Argument(2, "demo");
            var motDePasse = Argument(3, "demo123");

            var client = new DorleMex.Moneo.Client.MoneoClient();
            // The same user name and password go into both the Moneo and Dorlemex credentials;
            // only the client code differs.
            var arguments = new MoneoClientInitArguments
            {
                FonctionValidationMoneoEstActive = true,
                FonctionReferentielMoneoEstActive = true,
                Credential = new Credential
                {
                    MoneoCredential = new MoneoCredential { IdAgence = Argument(1, "1001"), Username = utilisateur, Password = motDePasse },
                    DorlemexCredential = new DorlemexCredential { ClientCode = "DEMO", Username = utilisateur, Password = motDePasse }
                },
                Station = new Station { Id = 1, Nom = Environment.MachineName, ApplicationInstance = "MoneoClient.Exemple" }
            };
            client.Initialiser(arguments);

            Console.WriteLine($"Statut : {client.Statut}");
            // ValidationVersionServeur is read from the arguments object, not from the client,
            // after Initialiser returns.
            Console.WriteLine($"Moneo : {(client.MoneoApiAuthentificationFailed ? "échec — " + client.MoneoApiAuthentificationFailedErrorMessage : "connecté")}, version des validations du serveur {arguments.ValidationVersionServeur}");
            Console.WriteLine($"Dorlemex : {(client.DorlemexApiAuthentificationFailed ? "échec — " + client.DorlemexApiAuthentificationFailedErrorMessage : "connecté")}, mise à jour des références active : {client.MajReferencesEstActive}");

            // The file is parsed with Newtonsoft.Json into the client model's Facture. A missing
            // file makes File.ReadAllText throw, which ends the program.
            var contexte = new ContexteValidation { Facture = JsonConvert.DeserializeObject<Facture>(File.ReadAllText(args[0])) };
            contexte.Portee.SansArret = true; // toutes les règles enfreintes, pas seulement la première
            var resultat = client.ValidationControleur.ValiderFacture(contexte);
            Console.WriteLine($"Validation de {args[0]} : {(resultat.Succes ? "succès" : "échec")}, {resultat.ReglesEnfreintesCount} règle(s) enfreinte(s)");
            for (int i = 0; i < resultat.ReglesEnfreintesCount; i++)
            {
                var regle = resultat.GetRegleEnfreinteByIndex(i);
                Console.WriteLine($"  n° {regle.NumeroValidation} {regle.NomValidation} [{regle.Propriete}] : {regle.MessageValidation} (exclusion permise : {regle.ExclusionPermise})");
            }

            // Asks for at most 20 invoices starting at index 0, so any invoices beyond the first
            // 20 are not listed.
            var factures = client.MoneoControleur.GetFactures(new GetFacturesRequete { IndiceDepart = 0, MaxResultats = 20 });
            Console.WriteLine($"Factures de l'agence {arguments.Credential.MoneoCredential.IdAgence} : {factures.FacturesCount()}");
            for (int i = 0; i < factures.FacturesCount(); i++)
            {
                var facture = factures.GetFactureByIndex(i);
                // Null-conditional access prints blanks when an invoice has no patient or no
                // admissibility.
                Console.WriteLine($"  {facture.IdExterne} {facture.Patient?.Nom}, {facture.Patient?.Prenom} : {facture.Recevabilite?.Statut}");
            }
            return 0;
        }
    }
}
