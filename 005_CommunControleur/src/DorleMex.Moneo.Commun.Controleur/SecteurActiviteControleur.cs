/*
 * Looks up activity sectors through the Moneo data source and formats each description as the
 * two-digit code followed by the text in parentheses. The last unfiltered list is kept in memory,
 * so repeated blank searches for the same entente reuse it.
 */
using DorleMex.Moneo.Commun.DataSource.Requete;
using DorleMex.Moneo.Commun.DataSource.Route;
using DorleMex.Moneo.Commun.Model;
using System.Collections.Generic;
using System.Linq;

namespace DorleMex.Moneo.Commun.Controleur
{
    public class SecteurActiviteControleur : BaseControleur
    {
        /// <summary>
        /// Result of the last blank search and the entente it was made for; both are set together,
        /// and only by blank searches.
        /// </summary>
        private List<SecteurActivite> _secteursActivite = null;
        private int? _numeroEntenteSecteursActivite = null;

        public SecteurActiviteControleur()
        {
        }

        public IReadOnlyList<SecteurActivite> Rechercher(string texteRecherche, int? numeroEntente = null)
        {
            if (string.IsNullOrWhiteSpace(texteRecherche))
            {
                // A cache hit needs the same entente, null included; the cached list instance
                // itself is returned, so callers share it.
                if (_secteursActivite != null && _numeroEntenteSecteursActivite == numeroEntente)
                {
                    return _secteursActivite;
                }
            }

            var request = new GetSecteursActiviteRequete()
            {
                IndiceDepart = 0,
                MaxResultats = 100,
                TexteRecherche = texteRecherche,
                NumeroEntente = numeroEntente
            };

            var reponse = DataSource.Route.Moneo.GetSecteursActivite(request);
            // An empty reply is not cached, so the next blank search queries again.
            if (reponse.SecteursActivite == null)
            {
                return new List<SecteurActivite>();
            }

            var liste = reponse.SecteursActivite.ToList();
            liste.ForEach(s => FormatDescriptionSecteurActivite(s));

            if (string.IsNullOrWhiteSpace(texteRecherche))
            {
                _secteursActivite = liste;
                _numeroEntenteSecteursActivite = numeroEntente;
            }

            return liste;
        }

        public IReadOnlyList<SecteurActivite> List(int? numeroEntente = null)
        {
            return Rechercher(string.Empty, numeroEntente);
        }

        public SecteurActivite FormatDescriptionSecteurActivite(SecteurActivite secteurActivite)
        {
            // Code "5" becomes "05", so "Bureau" turns into "05 (Bureau)"; codes of two or more
            // characters are left as they are.
            secteurActivite.Description = string.Format("{0} ({1})", secteurActivite.Code.ToString().PadLeft(2, '0'), secteurActivite.Description);
            return secteurActivite;
        }

        public static string CategoriesEtablissementToString(SecteurActivite secteurActivite)
        {
            if (secteurActivite.CategoriesEtablissement != null)
            {
                return string.Join(" - ", secteurActivite.CategoriesEtablissement);
            }

            return string.Empty;
        }
    }
}
