/*
 * Searches medical specialties through the Moneo data source and prefixes each description with
 * the specialty code; UnformatDescription strips that prefix back off.
 */
using DorleMex.Moneo.Commun.DataSource.Requete;
using DorleMex.Moneo.Commun.DataSource.Route;
using DorleMex.Moneo.Commun.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorleMex.Moneo.Commun.Controleur
{
    public class SpecialiteMedicaleControleur : BaseControleur
    {
        public SpecialiteMedicaleControleur()
        {
        }

        /// <summary>
        /// Only the first 10 matches are requested, the entente filter is optional, and a null list
        /// yields an empty list.
        /// </summary>
        public IReadOnlyList<SpecialiteMedicale> Rechercher(string texteRecherche, int? numeroEntente = null)
        {
            var request = new GetSpecialitesMedicaleRequete()
            {
                IndiceDepart = 0,
                MaxResultats = 10,
                TexteRecherche = texteRecherche,
                NumeroEntente = numeroEntente
            };

            var reponse = DataSource.Route.Moneo.GetSpecialitesMedicale(request);
            if (reponse.SpecialitesMedicale == null)
            {
                return new List<SpecialiteMedicale>();
            }

            var liste = reponse.SpecialitesMedicale.ToList();
            liste.ForEach(s => s.Description = FormatDescription(s));

            return liste;
        }

        public static string FormatDescription(SpecialiteMedicale specialiteMedicale)
        {
            // il faut mettre le code de specialite medicale dans la description
            if (specialiteMedicale.Description == null)
            {
                return null;
            }

            // There is no check for an existing prefix, so with code text S a second call turns "S
            // - Chirurgie" into "S - S - Chirurgie".
            return $"{SpecialiteMedicale.CodeToString(specialiteMedicale)} - {specialiteMedicale.Description}";
        }

        public static string UnformatDescription(SpecialiteMedicale specialiteMedicale)
        {
            // il faut enlever le code de specialite medicale dans la description
            if (specialiteMedicale.Description == null)
            {
                return null;
            }

            if (!specialiteMedicale.Description.StartsWith(SpecialiteMedicale.CodeToString(specialiteMedicale)))
            {
                return specialiteMedicale.Description;
            }

            // Skips the hyphen and the space after the code: in "S - Chirurgie" the index is 2 + 2
            // = 4, so "Chirurgie" is returned; an index at or past the end falls back to 0 and
            // returns the whole text.
            var index = specialiteMedicale.Description.IndexOf("-") + 2;
            index = index < specialiteMedicale.Description.Length ? index : 0;
            return specialiteMedicale.Description.Substring(index);
        }
    }
}
