/*
 * Searches billing codes through the Moneo data source and rewrites each description so it starts
 * with the code; FormatDescription adds that prefix and UnformatDescription removes it.
 */
using DorleMex.Moneo.Commun.DataSource.Requete;
using DorleMex.Moneo.Commun.DataSource.Route;
using DorleMex.Moneo.Commun.Model;
using System.Collections.Generic;
using System.Linq;

namespace DorleMex.Moneo.Commun.Controleur
{
    public class CodeFacturationControleur : BaseControleur
    {
        public CodeFacturationControleur()
        {
        }

        /// <summary>
        /// Only the first 10 matches are requested; a null list yields an empty list, and the
        /// descriptions of the returned objects are rewritten in place.
        /// </summary>
        public IReadOnlyList<CodeFacturation> Rechercher(string texteRecherche, int numeroEntente)
        {
            var request = new GetCodesFacturationRequete()
            {
                IndiceDepart = 0,
                MaxResultats = 10,
                TexteRecherche = texteRecherche,
                NumeroEntente = numeroEntente
            };

            var reponse = DataSource.Route.Moneo.GetCodesFacturation(request);
            if (reponse.CodesFacturation == null)
            {
                return new List<CodeFacturation>();
            }

            var codesFacturation = reponse.CodesFacturation.ToList();
            codesFacturation.ForEach(c => c.Description = FormatDescription(c));

            return codesFacturation;
        }

        public static string FormatDescription(CodeFacturation codeFacturation)
        {
            // il faut mettre le code de facturation dans la description
            if (codeFacturation.Description == null)
            {
                return null;
            }

            // The prefix check keeps the call idempotent: with code text C, "Visite" becomes "C -
            // Visite", and that result comes back unchanged on a second call.
            if (codeFacturation.Description.StartsWith(CodeFacturation.CodeToString(codeFacturation)))
            {
                return codeFacturation.Description;
            }

            return $"{CodeFacturation.CodeToString(codeFacturation)} - {codeFacturation.Description}";
        }

        public static string UnformatDescription(CodeFacturation codeFacturation)
        {
            // il faut enlever le code de facturation dans la description
            if (codeFacturation.Description == null)
            {
                return null;
            }

            if (!codeFacturation.Description.StartsWith(CodeFacturation.CodeToString(codeFacturation)))
            {
                return codeFacturation.Description;
            }

            // Skips the hyphen and the space after it: in "C - Visite" the hyphen is at 2, so the
            // text from 4, "Visite", is returned; for "C - " the index 4 is not below the length
            // 4, so it falls back to 0 and the whole description comes back.
            var index = codeFacturation.Description.IndexOf("-") + 2;
            index = index < codeFacturation.Description.Length ? index : 0;
            return codeFacturation.Description.Substring(index);
        }
    }
}
