using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Utils;
using DorleMex.Moneo.Validation.Commun;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur;
using System;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Validation correspondant à la présence d'un référant autre
    /// </summary>
    public class DorlemexReferantAutreRequisValideur : ValideurBase
    {
        /// <summary>
        /// Type de validation
        /// </summary>
        protected override string ValidationType { get { return "dorlemexReferantAutreRequis"; } }

        /// <summary>
        /// Vérifie que la validation est éligible
        /// </summary>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);
        }

        /// <summary>
        /// Validation au niveau de facture
        /// </summary>
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Nothing is checked at invoice level; the rule is applied line by line.
            return true;
        }

        /// <summary>
        /// Validation au niveau de ligne de facture
        /// </summary>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;
            // A missing professional reference counts as four empty fields, so the line fails.
            ProfessionnelReference professionnelReference = ligne?.ReferenceProfessionnel;

            // Doit avoir un numéro licence et/ou un nom et/ou un prenom et/ou type de référence
            bool valide = string.IsNullOrEmpty(professionnelReference?.Licence);
            valide &= string.IsNullOrEmpty(professionnelReference?.Nom);
            valide &= string.IsNullOrEmpty(professionnelReference?.Prenom);
            valide &= string.IsNullOrEmpty(professionnelReference?.TypeReferenceProfessionnel);
            // valide is true only when licence, last name, first name and reference type are all
            // null or empty. A single filled field is enough to pass.
            if (!valide)
            {
                // Tout semble valide
                return true;
            }

            // Retourner les valeurs éronnés
            contexteValideur.Description = Resources.DorlemexReferantAutreRequisValideurDescription;
            // The message names the line's billing code, and the error points at the line's
            // professional reference.
            contexteValideur.Message = string.Format(Resources.DorlemexReferantAutreRequisValideurMessage, CodeFacturation.CodeToString(ligne.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(
                ValidationProprieteEnumeration.LigneFactureReferenceProfessionnel, ligne);

            // On retourne Faux
            return false;
        }
    }
}
