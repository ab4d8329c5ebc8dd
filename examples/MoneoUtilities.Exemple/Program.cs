/*
 * Console host that runs MoneoUtilities calls in order. It gets a token, reads the agency, posts a
 * new enrolment for a sample patient and lists one day's presences for a licence. It then prints
 * the receivables web address and, if asked, shows that page in a window. A null or empty token
 * ends the run with exit code 1. Each later call checks ResultatErreur and, if it is set, stops
 * through Erreur, also with code 1.
 */
using Dorlemex.MoneoUtilities.ComLibrary;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;

namespace MoneoUtilities.Exemple
{
    /// <summary>
    /// Le rôle de l'hôte : crée MoneoUtilities, obtient un jeton, lit l'agence, inscrit un patient et liste les présences.
    /// Arguments (facultatifs) : idAgence utilisateur motDePasse licence date(yyyy-MM-dd) [dialogue]
    /// « dialogue » ouvre ensuite la fenêtre des comptes à recevoir du site web de l'agence.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string Argument(int i, string defaut) => args.Length > i ? args[i] : defaut;
            var idAgence = Argument(0, "1001");
            var utilisateur = Argument(1, "demo");
            var motDePasse = Argument(2, "demo123");
            var licence = Argument(3, "1123456");
            // DateTime.Parse uses the current culture, and text it can't read throws before any
            // service call is made.
            var date = DateTime.Parse(Argument(4, "2024-05-06"));

            var utilitaires = new Dorlemex.MoneoUtilities.ComLibrary.MoneoUtilities();

            var jeton = utilitaires.InitilialiserJeton(idAgence, utilisateur, motDePasse);
            // Shows at most the first 12 characters followed by an ellipsis; a 40-character token
            // prints as its first 12 characters, a 5-character one in full.
            Console.WriteLine($"Jeton : {(string.IsNullOrEmpty(jeton) ? "(refusé)" : jeton.Substring(0, Math.Min(12, jeton.Length)) + "…")}");
            if (string.IsNullOrEmpty(jeton)) return 1;

            var agence = utilitaires.GetAgence(idAgence, motDePasse);
            // A non-null ResultatErreur stops the run before the Agence payload is read.
            if (agence.ResultatErreur != null) return Erreur(agence);
            Console.WriteLine($"Agence : {agence.Agence.Id} {agence.Agence.Nom} (AGP {agence.Agence.NumeroAGP})");

            var inscription = new Inscription
            {
                Patient = new Patient { Nam = "COTE92611018", Nom = "Côté", Prenom = "Élise", Sexe = "F", DateNaissance = "1992-11-10", LicenceMedecinFamille = licence }
            };
            var resultatInscription = utilitaires.PostNewInscription(idAgence, motDePasse, inscription);
            if (resultatInscription.ResultatErreur != null) return Erreur(resultatInscription);
            Console.WriteLine($"Inscription de {inscription.Patient.Nam} auprès de {licence} : {(resultatInscription.Success ? "réussie" : "refusée")}");
            // Prints every processing message of every transaction, whether or not that
            // transaction succeeded.
            foreach (var resultat in resultatInscription.Resultats)
                foreach (var message in resultat.MessagesTraitementInscription)
                    Console.WriteLine($"  {resultat.TypeTransaction} : {message.TexteMessageFrancais}");

            // The same date is passed as both start and end, so only that one day is listed.
            var presences = utilitaires.ListPresencesV3(idAgence, motDePasse, date, date, licence, false, false, string.Empty);
            if (presences.ResultatErreur != null) return Erreur(presences);
            Console.WriteLine($"Présences de {licence} le {date:yyyy-MM-dd} : {presences.Count}");
            foreach (var presence in presences.Presences)
                Console.WriteLine($"  {presence.HeurePresence} {presence.Patient.Nom}, {presence.Patient.Prenom} ({presence.Statut}){(presence.HasPreFacture ? $", préfacture : {presence.PreFacture.DiagnosticsCount} diagnostic(s)" : "")}");

            Console.WriteLine($"Comptes à recevoir : {utilitaires.UrlWebAgenceCompteRecevoir(idAgence, utilisateur, motDePasse, licence)}");
            // The dialog opens only when the sixth argument is exactly "dialogue", and
            // ShutdownCefSharp is called right after it returns.
            if (Argument(5, "") == "dialogue")
            {
                utilitaires.ShowCompteRecevoirDialog(idAgence, utilisateur, motDePasse, licence);
                utilitaires.ShutdownCefSharp();
            }
            return 0;
        }

        /// <summary>
        /// Prints the HTTP status and the French error message, left blank when MessageErreur is
        /// null, and returns 1 as the exit code.
        /// </summary>
        private static int Erreur(ResultatMoneo resultat)
        {
            Console.WriteLine($"Erreur {resultat.HttpStatusCode} : {resultat.ResultatErreur.MessageErreur?.Fr}");
            return 1;
        }
    }
}
