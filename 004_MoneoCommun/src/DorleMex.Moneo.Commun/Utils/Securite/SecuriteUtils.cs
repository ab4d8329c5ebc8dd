using System.Security.Cryptography;
using System.Text;

namespace DorleMex.Moneo.Commun.Utils.Securite
{
    /// <summary>
    /// Fonctions utilitaires de sécurité.
    /// </summary>
    public static class SecuriteUtils
    {
        #region Methodes

        /// <summary>
        /// Génère le code de hachage (SHA-256, hexadécimal) d'un texte.
        /// </summary>
        /// <param name="texte">Texte à hacher</param>
        /// <returns>Code de hachage</returns>
        public static string GenererCodeHachage(string texte)
        {
            using (var sha = SHA256.Create())
            {
                // A null text is hashed as an empty string, so null and "" produce the same code.
                var octets = sha.ComputeHash(Encoding.UTF8.GetBytes(texte ?? string.Empty));
                var resultat = new StringBuilder(octets.Length * 2);

                foreach (var octet in octets)
                {
                    // "x2" writes two lowercase hex digits per byte, so the 32-byte SHA-256 digest
                    // always gives 64 characters.
                    resultat.Append(octet.ToString("x2"));
                }

                return resultat.ToString();
            }
        }

        #endregion Methodes
    }
}
