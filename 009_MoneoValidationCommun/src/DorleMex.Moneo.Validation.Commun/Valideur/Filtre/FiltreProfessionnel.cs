/*
 * Checks a professional against an optional licence and then, when the professional has a
 * specialty, against the nested specialty filter. A professional without a specialty skips that
 * second check.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Filtre
{
	public class FiltreProfessionnel
	{
		public FiltreProfessionnel()
		{
			this.FiltreSpecialiteMedicale = new FiltreSpecialiteMedicale();
		}

		public string Licence { get; set; }

		public FiltreSpecialiteMedicale FiltreSpecialiteMedicale { get; set; }

		public bool Filtrer(Moneo.Commun.Model.Professionnel professionnel)
		{
			// Filtre Licence
			if (!string.IsNullOrEmpty(this.Licence) && this.Licence != professionnel.Licence)
			{
				return false;
			}

			// Filtre SpecialiteMedicale
			if (professionnel.SpecialiteMedicale != null && !this.FiltreSpecialiteMedicale.Filtrer(professionnel.SpecialiteMedicale))
			{
				return false;
			}

			return true;
		}
	}
}
