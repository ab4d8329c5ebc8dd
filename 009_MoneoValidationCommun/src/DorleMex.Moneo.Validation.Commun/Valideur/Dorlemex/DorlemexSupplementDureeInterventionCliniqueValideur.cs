using System;
using System.Collections.Generic;
using System.Linq;

using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Classe de validation Dorlemex DorlemexSupplementDureeInterventionClinique.
    /// Ajoute une suggestion pour le supplément sur les services médicaux en intervention à la clinique.
    /// Le supplément est bâti sur la durée de réalisation de l'acte en intervention à la clinique.
    /// </summary>
    public class DorlemexSupplementDureeInterventionCliniqueValideur : ValideurBase
    {
        protected override String ValidationType { get { return "dorlemexSupplementDureeInterventionClinique"; } }

        #region Validation implementation

        protected override Boolean ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        protected override Boolean ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        protected override Boolean ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var validationEnCours = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            // A missing date or an unparseable time, including null or empty, skips the rule
            // because no duration can be computed.
            if (!ligneFacture.DateService.HasValue)
                return true;

            DateTime heureDebut;
            if (!DateTime.TryParse(ligneFacture.HeureDebutService, out heureDebut))
                return true;

            if (!ligneFacture.DateFinService.HasValue)
                return true;

            DateTime heureFin;
            if (!DateTime.TryParse(ligneFacture.HeureFinService, out heureFin))
                return true;

            // Formatage des dates complètes de début et de fin du service
            DateTime fullDebutService = ligneFacture.DateService.Value;
            // Only the time of day from each parsed hour is kept and added to its own date, so the
            // span crosses midnight when DateFinService is the next day. Example: 23:50 one day to
            // 00:40 the next gives 50 minutes.
            fullDebutService = fullDebutService.Add(heureDebut.TimeOfDay);
            DateTime fullFinService = ligneFacture.DateFinService.Value;
            fullFinService = fullFinService.Add(heureFin.TimeOfDay);

            // Calcul de la durée entre les deux période
            TimeSpan totalHours = fullFinService - fullDebutService;
            // Below 38 minutes no supplement is suggested. This includes a negative span, when the
            // end precedes the start.
            if (totalHours < new TimeSpan(0, 38, 0))
                return true;

            // On recherche les codes de facturation suggérés dans la règle.
            // Si aucun code suggéré, on sort.
            List<CodeFacturation> codesFacturation = validationEnCours?.Regle?.Suggestion?.CodesFacturation?.ToList();
            if (codesFacturation == null)
                return true;

            // On utilise le premier code seulement appliquable
            if (!codesFacturation.Any())
                return true;

            contexteValideur.Description = DorleMex.Moneo.Validation.Commun.Properties.Resources.DorlemexSupplementDureeInterventionCliniqueValideurDescription;
            // The message shows the total duration in minutes and only the first suggested code,
            // though the whole list is attached to the suggestion.
            contexteValideur.Message = string.Format(
                DorleMex.Moneo.Validation.Commun.Properties.Resources.DorlemexSupplementDureeInterventionCliniqueValideurMessage,
                totalHours.TotalMinutes,
                CodeFacturation.CodeToString(codesFacturation.First())
                );
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureDateService, ligneFacture);
            contexteValideur.Suggestion = new Suggestion();
            contexteValideur.Suggestion.TypeSuggestion = "suggestionSupplement";
            contexteValideur.Suggestion.CodesFacturation = codesFacturation;

            // Calcul de la durée restante pour le supplément, en tranches de 15 minutes.
            Double tranchesDe15mn = Math.Round(totalHours.TotalMinutes / 15);
            contexteValideur.Suggestion.SupplementDateService = ligneFacture.DateService;
            // HH:mm keeps only the clock time, so suggested times past midnight wrap around while
            // the dates stay DateService and DateFinService.
            contexteValideur.Suggestion.SupplementHeureDebutService = heureDebut.AddMinutes(30).ToString("HH:mm");
            contexteValideur.Suggestion.SupplementDateFinService = ligneFacture.DateFinService;
            // The count of 15-minute blocks uses Math.Round, which sends halves to the even
            // number. Example: 10:00 to 10:50 is 50 minutes, and 3.33 rounds to 3. The supplement
            // then runs 10:30 to 10:45, and the original line ends at 10:30.
            contexteValideur.Suggestion.SupplementHeureFinService = heureDebut.AddMinutes(tranchesDe15mn * 15).ToString("HH:mm");
            contexteValideur.Suggestion.NouvelleDateFinService = ligneFacture.DateService;
            contexteValideur.Suggestion.NouvelleHeureFinService = contexteValideur.Suggestion.SupplementHeureDebutService;
            contexteValideur.Suggestion.SupplementElementsContextes = ligneFacture.ElementsContextes;

            return false;
        }

        #endregion Validation implementation
    }
}
