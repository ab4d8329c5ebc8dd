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
    /// Validation correspondant au lieu d'origine pour la consultation à distance
    /// </summary>
    public class DorlemexLieuOrigineConsultationDistanceRequisValideur : ValideurBase
    {
        /// <summary>
        /// Type de validation
        /// </summary>
        protected override string ValidationType { get { return "dorlemexLieuOrigineConsultationDistanceRequis"; } }

        /// <summary>
        /// Vérifie que la validation est éligible
        /// </summary>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Only lines whose billing code is targeted by the rule are checked.
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        /// <summary>
        /// Validation au niveau de facture
        /// </summary>
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        /// <summary>
        /// Validation au niveau de ligne de facture
        /// </summary>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // The line is read with null propagation. A null line leaves all three values null, so
            // the check below is false.
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;
            string codeLieu = ligne?.LieuReference?.Code;
            string codePostalLieu = ligne?.LieuReference?.CodePostal;
            string typeLieuReference = ligne?.TypeLieuReference;

            // Doit avoir un lieu référence avec type lieu d'origine de consultation à distance
            bool valide = !string.IsNullOrEmpty(codeLieu);
            // Either a place code or a postal code is enough to count as a place.
            valide = valide || !string.IsNullOrEmpty(codePostalLieu);
            // The reference type must also match. It is compared with the enum member name as an
            // exact, case-sensitive string. For example, a place code with no type still fails.
            valide = valide && typeLieuReference == TypeLieuReferenceEnumeration.LieuOrigineDeConsultationADistance.ToString();
            if (valide)
            {
                // Tout semble valide
                return true;
            }

            // Retourner les valeurs éronnés
            contexteValideur.Description = Resources.DorlemexLieuOrigineConsultationDistanceRequisValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexLieuOrigineConsultationDistanceRequisValideurMessage, CodeFacturation.CodeToString(ligne.CodeFacturation));
            // The error is reported on the line's reference type, even when the real gap is the
            // place itself.
            contexteValideur.Propriete = ValidationPropriete.Value(
                ValidationProprieteEnumeration.LigneFactureTypeLieuReference_lieuoriginedeconsultationadistance, ligne);

            // On retourne Faux
            return false;
        }
    }
}
