using System.IO;
using System.Reflection;

namespace DorleMex.Moneo.Commun.Utils
{
    /// <summary>
    /// Fonctions utilitaires des ressources incorporées.
    /// </summary>
    public static class ResourceUtils
    {
        #region Methodes

        /// <summary>
        /// Lit le texte d'une ressource incorporée dans l'assemblage.
        /// </summary>
        /// <param name="assembly">Assemblage contenant la ressource</param>
        /// <param name="nom">Nom complet de la ressource</param>
        /// <returns>Le texte de la ressource</returns>
        public static string ReadEmbeddedResource(Assembly assembly, string nom)
        {
            // GetManifestResourceStream returns null for an unknown name, and StreamReader then
            // throws ArgumentNullException, so a missing resource fails here instead of yielding
            // empty text.
            using (var stream = assembly.GetManifestResourceStream(nom))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        #endregion Methodes
    }
}
