/*
 * Tests one invoice line against line-level criteria in a fixed order and returns false at the
 * first one that fails: excluded clients, required client, service date bounds, billing codes,
 * context elements, roles and finally the overlap sub-filter. The constructor starts every list
 * empty and the overlap filter inactive, so a fresh filter accepts any line. The optional invoice
 * supplies the professional's specialty used to match billing codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorleMex.Moneo.Commun.Controleur;
using DorleMex.Moneo.Commun.Model;
using ElementContexte = DorleMex.Moneo.Commun.Model.Validation.ElementContexte;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Filtre
{
	public class FiltreLigneFacture
	{
		public FiltreLigneFacture()
		{
			CodesFacturation = new List<CodeFacturationValidation>();
			ElementsContexte = new List<ElementContexte>();
			Chevauchement = new FiltreChevauchement();
			Roles = new List<int>();
			IdClientExclus = new List<string>();
			ElementsContexteTousIdentiques = false;
		}

		public DateTime? DateServiceDebut { get; set; }
		public DateTime? DateServiceFin { get; set; }
		public List<CodeFacturationValidation> CodesFacturation { get; set; }
		public List<ElementContexte> ElementsContexte { get; set; }
		public bool ElementsContexteTousIdentiques { get; set; }
		public string IdClient { get; set; }
		public List<string> IdClientExclus { get; set; }
		public List<int> Roles { get; set; }
		public FiltreChevauchement Chevauchement { get; set; }

		public bool Filtrer(FactureLigne factureLigne, Facture facture = null)
		{
			if (IdClientExclus.Any(ice => ice == factureLigne.IdClient))
			{
				return false;
			}

            if (!string.IsNullOrEmpty(this.IdClient) && factureLigne.IdClient != IdClient)
            {
                return false;
            }

            // Both bounds are inclusive, so a line dated exactly on DateServiceDebut or
            // DateServiceFin is kept.
            if (DateServiceDebut != null && factureLigne.DateService < DateServiceDebut)
			{
				return false;
			}

			if (DateServiceFin != null && factureLigne.DateService > DateServiceFin)
			{
				return false;
			}

			if (CodesFacturation != null && CodesFacturation.Any())
			{// On vérifie que les spécialitiés ne colide pas avec celle du professionnel si on est en présence d'un professionnel

				SpecialiteMedicale spe = facture?.Professionnel?.SpecialiteMedicale;



				// When the specialty is known, at least one code must be specialty-neutral or
				// carry that same specialty; otherwise the line is rejected before any code is
				// compared.
				if (spe != null && !CodesFacturation.Any(cf => cf.SpecialiteMedicale == null || spe.Equals(cf.SpecialiteMedicale)))
				{
					return false;
				}

				// Le CodeFacturation doit être valide
				bool aTrouveCodeFacturationPositf = CodesFacturation.Where(cf => !cf.IsExclus.HasValue || !cf.IsExclus.Value).Any(cf => factureLigne.CodeFacturation.Code == cf.Code && (cf.SpecialiteMedicale == null || spe == null || spe.Equals(cf.SpecialiteMedicale)));

				IEnumerable<CodeFacturationValidation> codeFacturationsNegatifs = CodesFacturation.Where(cf => cf.IsExclus.HasValue && cf.IsExclus.Value);
				bool aTrouveCodeFacturationNegatif = codeFacturationsNegatifs.Any() && codeFacturationsNegatifs.All(cf => factureLigne.CodeFacturation.Code != cf.Code || (cf.SpecialiteMedicale != null && spe != null && !spe.Equals(cf.SpecialiteMedicale)));

				// The line is kept if a non-excluded entry has its code and a compatible
				// specialty, or if excluded entries exist and each one differs in code or names
				// another specialty. Example: with only excluded entry X, a line coded Y passes
				// and a line coded X fails.
				if (!aTrouveCodeFacturationPositf && !aTrouveCodeFacturationNegatif)
				{
					return false;
				}				
			}

			if (ElementsContexte != null)
			{
				if (ElementsContexteTousIdentiques)
				{
					// In this mode exclusion flags are ignored and the code lists must match
					// exactly, order aside: filter {B, A} and line {A, B} both give "A B". An
					// empty filter list accepts only a line without context elements.
					string texteCompare = string.Join(" ", ElementsContexte.OrderBy(ec => ec.Code).Select(ec => ec.Code));
					string texteEmis = string.Join(" ", factureLigne.ElementsContextes.OrderBy(ec => ec.Code).Select(ec => ec.Code));
					if (texteCompare != texteEmis)
					{
						return false;
					}
				}
				else if (ElementsContexte.Any())
				{
					// Otherwise the line needs at least one of the positive codes, when any are
					// set, and none of the excluded codes.
					var utilisateurPositifs = ElementsContexte.Where(eci => !eci.IsExclus);
					if (utilisateurPositifs.Any())
					{
						if (!utilisateurPositifs.Any(eci => factureLigne.ElementsContextes.Any(ec => eci.Code == ec.Code)))
						{
							return false;
						}
					}

					var utilisateurNegatifs = ElementsContexte.Where(ece => ece.IsExclus);
					if (utilisateurNegatifs.Any())
					{
						if (utilisateurNegatifs.Any(ece => factureLigne.ElementsContextes.Any(ec => ece.Code == ec.Code)))
						{
							return false;
						}
					}
				}
			}

			if (Roles.Any())
			{
				if (!Roles.Any(r => r == factureLigne.Role))
				{
					return false;
				}
			}

			if (!Chevauchement.Filtrer(factureLigne))
			{
				return false;
			}

			return true;
		}
	}
}
