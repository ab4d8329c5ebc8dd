/*
 * Builds addresses of the agency web site pages and shows them in modal windows hosting a CefSharp
 * browser. Each public Url method passes a fixed page path, plus optional escaped extra query
 * text, to UrlWebAgence, which gets a token through Moneo.GetToken, sharing its token cache, and
 * puts that token in the query. Each Show method pairs its Url method with AfficherDialogue under
 * a fixed window title.
 */
namespace Dorlemex.MoneoUtilities.ComLibrary.DataSource
{
    using CefSharp;
    using CefSharp.WinForms;
    using System;
    using System.Configuration;
    using System.Windows.Forms;

    /// <summary>
    /// Pages du site web de l'agence (base : appSettings urlMoneo_WebAgence), par adresse ou dans une fenêtre CefSharp
    /// </summary>
    public static partial class Moneo
    {
        #region Adresses

        /// <summary>
        /// Adresse d'une page du site web de l'agence pour l'utilisateur, avec son jeton
        /// </summary>
        private static Uri UrlWebAgence(string idAgence, string userName, string moneoPassword, string page, string parametres = "")
        {
            // GetToken gives an empty string when authentication fails or Moneo can't be reached,
            // and the page is then opened with an empty token; any "Bearer " prefix is removed
            // because the token travels in the query, not in a header.
            var jeton = GetToken(idAgence, moneoPassword, userName).Replace("Bearer ", "");
            // The Uri constructor throws if the urlMoneo_WebAgence setting is missing or is not an
            // absolute address.
            var urlBase = new Uri(ConfigurationManager.AppSettings["urlMoneo_WebAgence"]);
            // A base path ending in /app/ keeps app and appends agence/..., while /app without the
            // slash drops that last segment; parametres must start with & since it follows the
            // token.
            return new Uri(urlBase, $"agence/{Uri.EscapeDataString(idAgence)}/{page}?token={Uri.EscapeDataString(jeton)}{parametres}");
        }

        public static Uri UrlWebAgenceCompteRecevoir(string idAgence, string userName, string moneoPassword, string licence)
        {
            // The licence is added as an escaped licence parameter after the token, with null sent
            // as an empty value.
            return UrlWebAgence(idAgence, userName, moneoPassword, "compte-recevoir", "&licence=" + Uri.EscapeDataString(licence ?? ""));
        }

        public static Uri UrlWebAgenceFactureEvents(string idAgence, string userName, string moneoPassword, string idExterne)
        {
            // The escaped external id becomes a path segment, giving facture/{id}/evenements; null
            // gives facture//evenements.
            return UrlWebAgence(idAgence, userName, moneoPassword, "facture/" + Uri.EscapeDataString(idExterne ?? "") + "/evenements");
        }

        public static Uri UrlWebAgenceFraisdeplacement(string idAgence, string userName, string moneoPassword)
        {
            return UrlWebAgence(idAgence, userName, moneoPassword, "frais-deplacement");
        }

        public static Uri UrlWebAgenceRemunerationMixte(string idAgence, string userName, string moneoPassword)
        {
            return UrlWebAgence(idAgence, userName, moneoPassword, "remuneration-mixte");
        }

        public static Uri UrlWebAgenceTaches(string idAgence, string userName, string moneoPassword)
        {
            return UrlWebAgence(idAgence, userName, moneoPassword, "taches");
        }

        public static Uri UrlWebAgenceTarifHoraire(string idAgence, string userName, string moneoPassword)
        {
            return UrlWebAgence(idAgence, userName, moneoPassword, "tarif-horaire");
        }

        #endregion

        #region Fenêtres

        /// <summary>
        /// Ouvre une fenêtre modale qui affiche la page dans le navigateur CefSharp
        /// </summary>
        private static void AfficherDialogue(string titre, Uri url)
        {
            // The using block disposes the form, and with it the browser control it holds, once
            // ShowDialog returns.
            using (var fenetre = new Form { Text = titre, Width = 1200, Height = 800, StartPosition = FormStartPosition.CenterScreen })
            {
                // The browser loads the escaped absolute address and fills the whole window.
                fenetre.Controls.Add(new ChromiumWebBrowser(url.AbsoluteUri) { Dock = DockStyle.Fill });
                // ShowDialog blocks the calling thread until the user closes the window.
                fenetre.ShowDialog();
            }
        }

        public static void ShowCompteRecevoirDialog(string idAgence, string userName, string moneoPassword, string licence)
        {
            AfficherDialogue("Comptes à recevoir", UrlWebAgenceCompteRecevoir(idAgence, userName, moneoPassword, licence));
        }

        public static void ShowFactureEventsDialog(string idAgence, string userName, string moneoPassword, string idExterne)
        {
            AfficherDialogue("Événements de la facture", UrlWebAgenceFactureEvents(idAgence, userName, moneoPassword, idExterne));
        }

        public static void ShowFraisDeplacementDialog(string idAgence, string userName, string moneoPassword)
        {
            AfficherDialogue("Frais de déplacement", UrlWebAgenceFraisdeplacement(idAgence, userName, moneoPassword));
        }

        public static void ShowRemunerationMixteDialog(string idAgence, string userName, string moneoPassword)
        {
            AfficherDialogue("Rémunération mixte", UrlWebAgenceRemunerationMixte(idAgence, userName, moneoPassword));
        }

        public static void ShowTachesDialog(string idAgence, string userName, string moneoPassword)
        {
            AfficherDialogue("Tâches", UrlWebAgenceTaches(idAgence, userName, moneoPassword));
        }

        public static void ShowTarifHoraireDialog(string idAgence, string userName, string moneoPassword)
        {
            AfficherDialogue("Tarif horaire", UrlWebAgenceTarifHoraire(idAgence, userName, moneoPassword));
        }

        /// <summary>
        /// Ferme CefSharp à la sortie de l'application hôte
        /// </summary>
        public static void ShutdownCefSharp()
        {
            Cef.Shutdown();
        }

        #endregion
    }
}
