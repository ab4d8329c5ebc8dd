/*
 * Accepts a patient when no external id is set on the filter, or when the patient's external id
 * equals it.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Filtre
{
	public class FiltrePatient
	{
		public string IdExterne { get; set; }

		public bool Filtrer(Moneo.Commun.Model.Patient patient)
		{
			return string.IsNullOrEmpty(this.IdExterne) || this.IdExterne == patient.IdExterne;
		}
	}
}
