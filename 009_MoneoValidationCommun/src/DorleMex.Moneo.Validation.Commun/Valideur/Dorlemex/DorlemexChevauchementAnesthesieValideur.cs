/*
 * Flags an anesthesia-role invoice line whose start and end service times overlap a line of the
 * same professional licence in the invoice history. ValidationEstEligibleParLigneFacture drops
 * lines not flagged IsRoleAnesthesie before the shared eligibility check.
 * ValiderRegleParLignesFacture then builds a FiltreFacture from the current line and runs it
 * through LignesFactureTrouvees over contexte.HistoriqueFacture. On a match it fills Description,
 * Message and Propriete on contexteValideur and returns false. Every case with missing data
 * returns true, meaning no finding.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Description : Vérifier qu’il n’y a pas de chevauchement d’horaire avec d’autres codes anesthésie.
    /// </summary>
    public class DorlemexChevauchementAnesthesieValideur : ValideurBase
    {
        protected override string ValidationType { get { return "dorlemexChevauchementHeureAnesthesie"; } }

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Lines without the anesthesia flag are rejected here, so the base eligibility rules
            // never run for them.
            if (!contexteValideur.LigneFactureEnCours.IsRoleAnesthesie)
            {
                return false;
            }
            return ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var validation = contexteValideur.ValidationEnCours;
            var ligneFactureAValider = contexteValideur.LigneFactureEnCours;
            var professionnel = contexte.Facture?.Professionnel;

            if (professionnel == null)
            {
                // Without a professional there is no licence to scope the history search, so the
                // line passes.
                return true;
            }

            // Only roles 2 and 3 are checked, and the same two values are added to the search
            // filter below, so both sides of the comparison use one role set.
            if (ligneFactureAValider.Role != 2 && ligneFactureAValider.Role != 3)
            {
                return true;
            }

            var dateHeureDebutService = ligneFactureAValider.DateHeureDebutService;
            // The overlap test needs both a start and an end timestamp, and a line missing either
            // one passes.
            if (!dateHeureDebutService.HasValue)
            {
                return true;
            }

            var dateHeureFinService = ligneFactureAValider.DateHeureFinService;
            if (!dateHeureFinService.HasValue)
            {
                return true;
            }

            var filtreFacture = new FiltreFacture();
            filtreFacture.FiltreProfessionnel.Licence = professionnel.Licence;

            // Lines sharing the current line's IdClient are left out of the search.
            filtreFacture.FiltreLigneFacture.IdClientExclus.Add(ligneFactureAValider.IdClient);

            filtreFacture.FiltreLigneFacture.DateServiceDebut = ligneFactureAValider.DateService.Value;
            // The day window runs from DateService to the last tick of DateFinService's day. A
            // DateFinService at midnight gives an end of 23:59:59.9999999 that same day.
            filtreFacture.FiltreLigneFacture.DateServiceFin = ligneFactureAValider.DateFinService.Value.AddDays(1).AddTicks(-1);

            filtreFacture.FiltreLigneFacture.Roles.Add(2);
            filtreFacture.FiltreLigneFacture.Roles.Add(3);

            // The overlap bounds are the current line's exact start and end timestamps, on top of
            // the day window.
            filtreFacture.FiltreLigneFacture.Chevauchement.EstActif = true;
            filtreFacture.FiltreLigneFacture.Chevauchement.DateHeureDebutService = dateHeureDebutService;
            filtreFacture.FiltreLigneFacture.Chevauchement.DateHeureFinService = dateHeureFinService;

            filtreFacture.IdClientExclus = contexte.Facture.IdClient;

            var lignesTrouvees = LignesFactureTrouvees(filtreFacture, contexte.HistoriqueFacture);
            if (lignesTrouvees.Count == 0)
            {
                return true;
            }

            // When several lines overlap, the reported one is the latest by DateService, with ties
            // broken by the latest HeureDebutService.
            var ligneFactureTrouvee = lignesTrouvees.OrderByDescending(lft => lft.DateService).ThenByDescending(lft => lft.HeureDebutService).First();
            // The owning invoice is found by scanning the history for the invoice whose
            // LignesFacture contains that line, and it supplies the IdClient and patient shown in
            // the message.
            var factureTrouvee = contexte.HistoriqueFacture.Where(hf => hf.LignesFacture.Contains(ligneFactureTrouvee)).First();

            contexteValideur.Description = Resources.DorlemexChevauchementAnesthesieValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexChevauchementAnesthesieValideurMessage,
                                                                            factureTrouvee?.IdClient,
                                                                            factureTrouvee?.Patient?.Nam,
                                                            CodeFacturation.CodeToString(ligneFactureTrouvee?.CodeFacturation),
                                                                            ligneFactureTrouvee?.HeureDebutService,
                                                                            ligneFactureTrouvee?.HeureFinService);
            // The finding is attached to the checked line's DateService field.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureDateService, ligneFactureAValider);
            return false;
        }
    }
}
