/*
 * Accepts a specialty when the filter list is null or empty. Otherwise it accepts when some listed
 * specialty still matches on the fields the given specialty actually fills.
 */
using System.Collections.Generic;
using System.Linq;
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Filtre
{
	public class FiltreSpecialiteMedicale
	{
		public FiltreSpecialiteMedicale()
		{
			SpecialitesMedicale = new List<SpecialiteMedicale>();
		}

		public List<SpecialiteMedicale> SpecialitesMedicale { get; set; }

		public bool Filtrer(SpecialiteMedicale specialiteMedicale)
		{
			if (SpecialitesMedicale == null || !SpecialitesMedicale.Any())
			{
				return true;
			}

			// Retire les specialitesMedicale trop faibles pour etre compatibile
			var temp = SpecialitesMedicale.ToList();
			// Working on a copy leaves the filter's own list unchanged. Example: a given code C
			// with no agreement number against listed {C/1, D/2} keeps C/1 and passes, while C
			// with number 2 keeps none and fails.
			if (!string.IsNullOrEmpty(specialiteMedicale.Code))
			{
				temp.RemoveAll(sm => sm.Code != specialiteMedicale.Code);
			}
			if (specialiteMedicale.NumeroEntente.HasValue)
			{
				temp.RemoveAll(sm => sm.NumeroEntente != specialiteMedicale.NumeroEntente);
			}
			return temp.Any();
		}
	}
}
