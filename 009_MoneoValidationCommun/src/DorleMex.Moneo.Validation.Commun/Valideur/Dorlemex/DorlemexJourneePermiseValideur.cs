using DorleMex.Moneo.Commun;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Checks an eligible invoice line's service date against the day kinds the rule permits:
    /// holiday, weekend and weekday. The rule passes when it has no JourneePermise.
    /// </summary>
    public class DorlemexJourneePermiseValideur : ValideurBase
    {
        #region Protected

        protected override string ValidationType => "dorlemexJourneePermise";

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var validationEnCours = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            JourneePermise journeePermise = validationEnCours?.Regle?.JourneePermise;

            if (journeePermise == null)
            {
                return true;
            }

            // Validation si c'est un jour ferie ?
            var estJourFerie = contexte.JoursFeries.Any(
                jf => jf.Date == ligneFacture.DateService);

            // Validation si c'est la fin de semaine (Samedi ou dimanche)
            var estJourOuvrable = (ligneFacture.DateService.Value.DayOfWeek == DayOfWeek.Saturday || ligneFacture.DateService.Value.DayOfWeek == DayOfWeek.Sunday);

            // Validation si c'est un jour de semaine (lundi au vendredi)
            var estEnSemaine = !estJourFerie && !estJourOuvrable;

            // Validation sur si le code de facturation est permise sur les jours feries
            if (estJourFerie)
            {
                if (!journeePermise.Feriee.Value)
                {
                    // Le code de facturation ne peut pas etre applique un pour jour ferie
                    contexteValideur.Description = Properties.Resources.DorlemexJourneePermiseValideurFerieeExclusDescription;
                    contexteValideur.Message = string.Format(Properties.Resources.DorlemexJourneePermiseValideurFerieeExclusMessage,
                        CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
                    contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureDateServiceFeriee, ligneFacture);
                    return false;
                }
            }

            // Validation sur si le code de facturation est permise sur les fin de semaine
            if (estJourOuvrable)
            {
                // FinDeSemaine must have a value whenever the date falls on a weekend.
                if (!journeePermise.FinDeSemaine.Value)
                {
                    // Le code de facturation ne peut pas etre applique un pour fin de semaine
                    contexteValideur.Description = Properties.Resources.DorlemexJourneePermiseValideurFinDeSemaineExclusDescription;
                    contexteValideur.Message = string.Format(Properties.Resources.DorlemexJourneePermiseValideurFinDeSemaineExclusMessage,
                        CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
                    contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureDateServiceFinDeSemaine, ligneFacture);
                    return false;
                }
            }

            // Validation sur si le code de facturation est permise sur les jours de semaine (lundi au vendredi)
            if (estEnSemaine)
            {
                // JourOuvrable must have a value for any date that is neither a holiday nor a
                // weekend.
                if (!journeePermise.JourOuvrable.Value)
                {
                    // Le code de facturation ne peut pas etre applique pour un jour ouvrable
                    contexteValideur.Description = Properties.Resources.DorlemexJourneePermiseValideurJourOuvrableExclusDescription;
                    contexteValideur.Message = string.Format(Properties.Resources.DorlemexJourneePermiseValideurJourOuvrableExclusMessage,
                        CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
                    contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureDateServiceJourOuvrable, ligneFacture);
                    return false;
                }
            }

            return true;
        }
        #endregion
    }
}
