/*
 * Checks that the activity sector tied to an invoice line falls within the current rule's
 * effective dates. A line is eligible when the rule's sectors include either the invoice's
 * dispensing place sector or the line's reference place sector. When the inherited
 * RegleEstEligible rejects the line, the validator reports whichever of those sectors the rule
 * lists, trying the dispensing place first. SecteurActiviteEstPresent is the membership test used
 * for both places.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using CommonResources = DorleMex.Moneo.Validation.Commun.Properties.Resources;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Ramq
{
    public class RamqDateEffectiveSecteurActiviteValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get { return "ramqDateEffectiveSecteurActivite"; }
        }
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            // The dispensing place is tried before the reference place, and a match on either one
            // is enough.
            if (this.AnySecteursActivite(contexteValideur, contexte?.Facture?.LieuDispensation?.SecteurActivite)) return true;
            if (this.AnySecteursActivite(contexteValideur, ligneFacture?.LieuReference?.SecteurActivite)) return true;

            return false;
        }
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;
            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;

            if (this.RegleEstEligible(contexteValideur, ligneFacture)) return true;

            SecteurActivite secteurActivite =  contexte?.Facture?.LieuDispensation?.SecteurActivite;
            // When both places carry listed sectors, only the dispensing place is reported,
            // because this branch returns first.
            if (this.SecteurActiviteEstPresent(contexte, contexteValideur, secteurActivite))
            {
                contexteValideur.Description = CommonResources.RamqDateEffectiveSecteurActiviteValideurDescription;
                contexteValideur.Message = string.Format(CommonResources.RamqDateEffectiveSecteurActiviteValideurMessage, secteurActivite.Code);
                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FactureLieuDispensationSecteurActiviteCode, null, null);
                return false;
            }

            // Reached only when the dispensing place's sector is absent or not listed. If the
            // reference sector is not listed either, the line passes even though the rule check
            // failed.
            secteurActivite = ligneFacture?.LieuReference?.SecteurActivite;
            if (this.SecteurActiviteEstPresent(contexte, contexteValideur, secteurActivite))
            {
                contexteValideur.Description = CommonResources.RamqDateEffectiveSecteurActiviteValideurDescription;
                contexteValideur.Message = string.Format(CommonResources.RamqDateEffectiveSecteurActiviteValideurMessage, secteurActivite.Code);
                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureLieuReferenceSecteurActiviteCode, ligneFacture, null);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true only for a non-null sector that AnySecteursActivite finds in the current
        /// validation. The null test keeps the callers from reading secteurActivite.Code on null.
        /// </summary>
        protected bool SecteurActiviteEstPresent(ContexteValidation contexte, ContexteValideur contexteValideur, SecteurActivite secteurActivite)
        {
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;
            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;

            if (secteurActivite == null) return false;
            if (this.AnySecteursActivite(contexteValideur, secteurActivite)) return true;
            return false;
        }
    }
}
