/*
 * Decides whether an invoice line's service interval overlaps the configured service interval.
 * When the filter is inactive every line passes, and a line lacking a start or end time is
 * rejected.
 */
using System;
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Filtre
{
	public class FiltreChevauchement
	{
		public bool EstActif { get; set; }
		public DateTime? DateHeureDebutService { get; set; }
		public DateTime? DateHeureFinService { get; set; }

		public bool Filtrer(FactureLigne ligneFacture)
		{
			if (!EstActif)
			{
				return true;
			}

			var dateHeureDebutFactureLigne = ligneFacture.DateHeureDebutService;
			if (dateHeureDebutFactureLigne == null)
			{
				return false;
			}

			var dateHeureFinFactureLigne = ligneFacture.DateHeureFinService;
			if (dateHeureFinFactureLigne == null)
			{
				return false;
			}

			// Strict comparisons mean touching intervals do not overlap: a line from 10:00 to
			// 11:00 against a filter from 11:00 to 12:00 fails, because 11:00 is not before 11:00.
			return DateTime.Compare(dateHeureDebutFactureLigne.Value, DateHeureFinService.Value) < 0 && DateTime.Compare(DateHeureDebutService.Value, dateHeureFinFactureLigne.Value) < 0;
		}
	}
}
