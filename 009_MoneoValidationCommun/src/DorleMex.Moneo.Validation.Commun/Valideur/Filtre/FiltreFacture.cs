/*
 * Holds invoice-level criteria and tests one invoice against them, stopping at the first failing
 * test. It checks entry date, event date, excluded client, other-person identifier and
 * establishment masks, then the patient, professional and place sub-filters built in the
 * constructor. A null or empty criterion imposes nothing. RafraichirFiltreNiveauHistorique narrows
 * the professional and patient sub-filters from a given invoice according to the history level,
 * and its changes only affect later Filtrer calls.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Filtre
{
	public class FiltreFacture
	{
		public FiltreFacture()
		{
			this.FiltrePatient = new FiltrePatient();
			this.FiltreProfessionnel = new FiltreProfessionnel();
			this.FiltreLieuDispensation = new FiltreLieuDispensation();
			this.FiltreLigneFacture = new FiltreLigneFacture();
		}

		public DateTime? DateEntree { get; set; }
		public DateTime? DateEvenementCsst { get; set; }
		public string IdClientExclus { get; set; }
		public List<Moneo.Commun.Model.Validation.Masque> MasquesEtablissement { get; set; }
		public string FiltrePersonneAutreQuePatientNumeroIdentification { get; set; }

		public FiltrePatient FiltrePatient { get; set; }
		public FiltreProfessionnel FiltreProfessionnel { get; set; }
		public FiltreLieuDispensation FiltreLieuDispensation { get; set; }
		public FiltreLigneFacture FiltreLigneFacture { get; set; }


		/// <summary>
		/// The licence is copied unless the level is patientComplet or specialiteMedicale, and the
		/// patient id unless it is professionnel or specialiteMedicale. specialiteMedicale copies
		/// neither and instead appends the invoice's specialty. Each call appends again, so the
		/// specialty list grows across calls on the same filter.
		/// </summary>
		public void RafraichirFiltreNiveauHistorique(NiveauHistoriqueEnumeration NiveauHistorique, Facture facture)
		{
			if (NiveauHistorique != NiveauHistoriqueEnumeration.patientComplet && NiveauHistorique != NiveauHistoriqueEnumeration.specialiteMedicale)
			{
				this.FiltreProfessionnel.Licence = facture.Professionnel?.Licence;
			}

			if (NiveauHistorique != NiveauHistoriqueEnumeration.professionnel && NiveauHistorique != NiveauHistoriqueEnumeration.specialiteMedicale)
			{
				this.FiltrePatient.IdExterne = facture.Patient?.IdExterne;
			}

			if (NiveauHistorique == NiveauHistoriqueEnumeration.specialiteMedicale)
			{
				// S'il y a le masque ETABLISSEMENT+SPE, il faut additionner la spécialité aux filtres
				if (facture.Professionnel?.SpecialiteMedicale != null)
				{
					this.FiltreProfessionnel.FiltreSpecialiteMedicale.SpecialitesMedicale.Add(facture.Professionnel?.SpecialiteMedicale);
				}
			}
		}

		public bool Filtrer(Facture facture)
		{
			if (DateEntree != null && facture.DateEntree != DateEntree)
			{
				return false;
			}

			if (DateEvenementCsst != null && facture.DateEvenementCsst != DateEvenementCsst)
			{
				return false;
			}

			if (!string.IsNullOrEmpty(IdClientExclus) && facture.IdClient == IdClientExclus)
			{
				return false;
			}

			if (!string.IsNullOrEmpty(FiltrePersonneAutreQuePatientNumeroIdentification) && !facture.PersonnesAutreQuePatient.Any(paqp => paqp.NumeroIdentification == FiltrePersonneAutreQuePatientNumeroIdentification))
			{
				return false;
			}

			// A place passes when any non-excluded mask matches its code, or when excluded masks
			// exist and none of them match. An invoice with no place code passes neither test and
			// is rejected.
			if (MasquesEtablissement != null && MasquesEtablissement.Any())
			{
				bool aTrouveMasquePositf = false;
				bool aTrouveMasqueNegatif = false;
				var lieuDispensationCode = facture?.LieuDispensation?.Code;
				if (!string.IsNullOrEmpty(lieuDispensationCode))
				{
					aTrouveMasquePositf = MasquesEtablissement.Where(m => !m.IsExclus).Any(m => m.Appliquer(lieuDispensationCode) == m.Valeur);
					var masqueNegatifs = MasquesEtablissement.Where(m => m.IsExclus);
					aTrouveMasqueNegatif = masqueNegatifs.Any() && masqueNegatifs.All(m => m.Appliquer(lieuDispensationCode) != m.Valeur);
				}

				if (!aTrouveMasquePositf && !aTrouveMasqueNegatif)
				{
					return false;
				}
			}

			// Each sub-filter runs only when the invoice has that part, so a missing patient,
			// professional or place does not reject the invoice.
			if (facture.Patient != null && !FiltrePatient.Filtrer(facture.Patient))
			{
				return false;
			}

			if (facture.Professionnel != null && !FiltreProfessionnel.Filtrer(facture.Professionnel))
			{
				return false;
			}

			if (facture.LieuDispensation != null && !FiltreLieuDispensation.Filtrer(facture.LieuDispensation))
			{
				return false;
			}

			return true;
		}
	}
}
