/*
 * Checks at invoice level that the dispensing place's category is one the current rule allows for
 * the place's activity sector. The check runs in ValiderRegleParFacture, while the line-level hook
 * always passes. Eligibility comes from the inherited base line test. On failure the message cites
 * the matched sector's code.
 */
using System.Linq;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using CommonResources = DorleMex.Moneo.Validation.Commun.Properties.Resources;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Ramq
{
    public class RamqCategorieEtablissementParSecteurActiviteValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get { return "ramqCategorieEtabParSecteurActivite"; }
        }

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            LieuDispensation lieuDispensation = contexte?.Facture?.LieuDispensation;
            // The invoice passes when the place has no category or no sector, or when the rule
            // defines no sectors.
            if (string.IsNullOrEmpty(lieuDispensation?.Categorie)) return true;

            if (lieuDispensation?.SecteurActivite == null) return true;
            if (validation?.Regle?.SecteursActivite == null) return true;

            // Sectors are matched by Code. If no rule sector matches, or the matched one lists no
            // categories, the invoice passes. Example: place sector S, whose rule categories are
            // [A, B], with place category C fails; with category A it passes.
            SecteurActivite secteurActivite = validation.Regle.SecteursActivite.FirstOrDefault(s => s.Code == lieuDispensation?.SecteurActivite?.Code);

            if (secteurActivite?.CategoriesEtablissement == null) return true;

            if (secteurActivite.CategoriesEtablissement.Any(ce => ce == lieuDispensation.Categorie)) return true;

            contexteValideur.Description = CommonResources.RamqCategorieEtablissementParSecteurActiviteValideurDescription;
            contexteValideur.Message = string.Format(CommonResources.RamqCategorieEtablissementParSecteurActiviteValideurMessage, secteurActivite.Code);
            // No line is given for the property because the error concerns the invoice's
            // dispensing place rather than one line.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FactureLieuDispensationSecteurActiviteCode, null, null);
            return false;
        }
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }
    }
}
