/*
 * Searches context elements through the Moneo data source, filtered by text, entente, level and
 * invoice type, and rewrites each description to show the element's code.
 */
using DorleMex.Moneo.Commun.DataSource.Requete;
using DorleMex.Moneo.Commun.DataSource.Route;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using System.Collections.Generic;
using System.Linq;

namespace DorleMex.Moneo.Commun.Controleur
{
    public class ElementContexteControleur : BaseControleur
    {
        public ElementContexteControleur()
        {
        }

        /// <summary>
        /// Only the first 10 matches are requested; a null list yields an empty list.
        /// </summary>
        public IReadOnlyList<ElementContexte> Rechercher(string texteRecherche, int numeroEntente, NiveauElementContexteEnumeration niveau, TypeFactureEnumeration typeFacture)
        {
            var request = new GetElementsContexteRequete()
            {
                IndiceDepart = 0,
                MaxResultats = 10,
                TexteRecherche = texteRecherche,
                NumeroEntente = numeroEntente,
                Niveau = niveau,
                TypeFacture = typeFacture
            };

            var reponse = DataSource.Route.Moneo.GetElementsContexte(request);
            if (reponse.ElementsContexte == null)
            {
                return new List<ElementContexte>();
            }

            var elementsContexte = reponse.ElementsContexte.ToList();
            elementsContexte.ForEach(c => FormatDescriptionElementContexte(c));

            return elementsContexte;
        }

        /// <summary>
        /// Changes the object in place and returns it. There is no check for an existing prefix, so
        /// with code text C, "Bureau" becomes "C (Bureau)" and a second call gives "C (C
        /// (Bureau))".
        /// </summary>
        public ElementContexte FormatDescriptionElementContexte(ElementContexte elementContexte)
        {
            elementContexte.Description = string.Format("{0} ({1})", ElementContexte.CodeToString(elementContexte), elementContexte.Description);
            return elementContexte;
        }
    }
}
