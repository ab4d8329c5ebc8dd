// Stand-in for CefSharp: the real package embeds Chromium (native, Windows only) and can't be had
// here. It keeps only the members MoneoUtilities calls: a WinForms control that holds the address
// it was asked to show (and shows it as text), and Cef.Shutdown.
namespace CefSharp
{
    /// <summary>Point d'entrée global de CefSharp (stand-in).</summary>
    public static class Cef
    {
        /// <summary>Vrai tant que Shutdown n'a pas été appelé après une première page.</summary>
        public static bool IsInitialized { get; internal set; }

        /// <summary>Ferme CefSharp à la sortie de l'application hôte.</summary>
        public static void Shutdown()
        {
            IsInitialized = false;
        }
    }
}

namespace CefSharp.WinForms
{
    using System.Windows.Forms;

    /// <summary>Navigateur Chromium (stand-in) : une étiquette qui garde son adresse et l'affiche.</summary>
    public class ChromiumWebBrowser : Label
    {
        public ChromiumWebBrowser(string address)
        {
            Address = address;
            Text = address;
            Cef.IsInitialized = true;
        }

        /// <summary>Adresse de la page affichée.</summary>
        public string Address { get; private set; }
    }
}
