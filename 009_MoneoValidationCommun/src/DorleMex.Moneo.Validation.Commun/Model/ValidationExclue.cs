/*
 * Describes one excluded validation. It can pull a client invoice-line id out of its property
 * path.
 */
using System.Text.RegularExpressions;

namespace DorleMex.Moneo.Validation.Commun.Model
{
    public class ValidationExclue
    {
        public string Numero { get; set; }
        public string Propriete { get; set; } 
        public string IdClientFactureLigne
        {
            get
            {
                // Captures exactly 38 characters after "IdClient=" when a closing bracket follows.
                // The pattern is rebuilt and rematched on every read.
                Regex regex
                    = new Regex(@"Facture\.LignesFacture\[IdClient=(?<IdClient>.{38})\]");
                // Regex.Match throws ArgumentNullException when Propriete is null.
                Match match
                    = regex.Match(Propriete);
                if (match.Success)
                {
                
                return match.Groups["IdClient"].Value;
                }
                // Returned when the path does not contain that line selector.
                return null;
            }
        }
        public string Description { get; set; }
        public bool IsTemporaire { get; set; }

        
    }
}
