using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System.Linq;
using DorleMex.Moneo.Validation.Commun.Properties;
using System;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Flags a line whose service interval overlaps a line on another invoice, searched by the
    /// professional's licence in the invoice history.
    /// </summary>
    public class DorlemexChevauchementInterventionValideur : ValideurBase
    {
        #region Methodes

        protected override string ValidationType { get { return "dorlemexChevauchementHeureIntervention"; } }

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        /// <summary>
        /// Valide la régle contenue dans un ContexteValideur pour une facture, en vérifiant la condition
        /// </summary>
        /// <param name="contexte">Contexte de validation.</param>
        /// <param name="contexteValideur">Contexte du valideur spécifique en cours d'utilisation.</param>
        /// <returns>
        ///     <c>true</c> Si la régle de validation est respectée pour la facture, sinon<c>false</c>.
        /// </returns>
        /// <seealso cref="DorleMex.Moneo.Validation.Commun.Valideur.ValideurBase.ValiderRegleParFacture(DorleMex.Moneo.Validation.Commun.Model.ContexteValidation, DorleMex.Moneo.Validation.Commun.Valideur.ContexteValideur)" />
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        /// <summary>
        /// Valide la régle contenue dans un ContexteValideur pour une ligneFacture, en vérifiant la condition
        /// </summary>
        /// <param name="contexte">Contexte de validation.</param>
        /// <param name="contexteValideur">Contexte du valideur spécifique en cours d'utilisation.</param>
        /// <returns>
        ///     <c>true</c> Si la régle de validation est respectée pour la ligne de facture, sinon<c>false</c>.
        /// </returns>
        /// <seealso cref="DorleMex.Moneo.Validation.Commun.Valideur.ValideurBase.ValiderRegleParLignesFacture(DorleMex.Moneo.Validation.Commun.Model.ContexteValidation, DorleMex.Moneo.Validation.Commun.Valideur.ContexteValideur)" />
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var validation = contexteValideur.ValidationEnCours;
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            // With no professional there is no licence to search by, so the line passes.
            var professionnel = contexte.Facture?.Professionnel;
            if (professionnel == null)
                return true;

            // Both the start and end date-times are needed to build the overlap interval; if
            // either is missing the line passes.
            DateTime? dateDebut = ligneFacture.DateHeureDebutService;
            if (dateDebut == null)
                return true;

            DateTime? dateFin = ligneFacture.DateHeureFinService;
            if (dateFin == null)
                return true;

            var filtreFacture = new FiltreFacture();
            filtreFacture.FiltreProfessionnel.Licence = professionnel.Licence;
            // The current line's client id and the invoice's client id are both excluded so the
            // line and its own invoice never match themselves.
            filtreFacture.FiltreLigneFacture.IdClientExclus.Add(ligneFacture.IdClient);

            // Note: Filtre sur la DateDebutService pour éviter de trouver des interventions qu'il n'y aura pas d'intersection, mais dans notre portée.
            filtreFacture.FiltreLigneFacture.DateServiceDebut = ligneFacture.DateService.Value;
            // The search ends on the last tick of the DateFinService day, so an end day D gives D
            // 23:59:59.9999999 and lines later that day still match.
            filtreFacture.FiltreLigneFacture.DateServiceFin = ligneFacture.DateFinService.Value.AddDays(1).AddTicks(-1);
            filtreFacture.FiltreLigneFacture.Chevauchement.EstActif = true;
            filtreFacture.FiltreLigneFacture.Chevauchement.DateHeureDebutService = dateDebut;
            filtreFacture.FiltreLigneFacture.Chevauchement.DateHeureFinService = dateFin;

            // Nous avons fait le choix, pour valider le chevauchement, de les chercher dans toutes les factures avant le passage de la portée.
            // Si la portée est de une facture, on ne risque pas de voir les chevauchements avec d'autres factures venant d'être envoyées, mais en mode bordereau, on devrait pouvoir les trouver
            filtreFacture.IdClientExclus = contexte.Facture.IdClient;
            var lignesFacture = LignesFactureTrouvees(filtreFacture, contexte.HistoriqueFacture);

            if (lignesFacture.Count == 0)
                return true;

            // Il peut avoir plusieurs chevauchements, on prend la ligne de facture la plus récente
            var ligneFactureTrouvee = lignesFacture.OrderByDescending(lft => lft.DateService).ThenByDescending(lft => lft.HeureDebutService).First();
            // First throws if no history invoice contains the found line, so LignesFactureTrouvees
            // must return lines taken from HistoriqueFacture itself.
            var factureOrigine = contexte.HistoriqueFacture.First(hf => hf.LignesFacture.Contains(ligneFactureTrouvee));

            contexteValideur.Description = Resources.DorlemexChevauchementInterventionValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexChevauchementInterventionValideurMessage, factureOrigine?.IdClient, factureOrigine?.Patient?.Nam, CodeFacturation.CodeToString(ligneFactureTrouvee?.CodeFacturation), ligneFactureTrouvee?.HeureDebutService, ligneFactureTrouvee?.HeureFinService);
            // The error is attached to the current line's service date, not to the line that was
            // found.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureDateService, ligneFacture);
            return false;
        }
        #endregion Methodes
    }
}
