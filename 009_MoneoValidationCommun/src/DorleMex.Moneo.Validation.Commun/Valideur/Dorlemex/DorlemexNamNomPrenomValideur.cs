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
    /// Validation correspondant au NAM invalide
    /// </summary>
    public class DorlemexNamNomPrenomValideur : ValideurBase
    {
        /// <summary>
        /// Type de validation
        /// </summary>
        protected override string ValidationType { get { return "dorlemexNamNomPrenom"; } }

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
            // When the scope targets a specific client line, this invoice-level check is skipped.
            if (!string.IsNullOrEmpty(contexte?.Portee?.IdClientFactureLigne))
            {
                return true;
            }

            // Name and first name are only compared to the NAM when they are non-empty. A blank
            // value passes.
            string nam = contexte?.Facture?.Patient?.Nam;
            string nom = contexte?.Facture?.Patient?.Nom;
            string prenom = contexte?.Facture?.Patient?.Prenom;

            // Aucun NAM: OK, aucune validation nécessaire
            if (string.IsNullOrEmpty(nam))
            {
                // On retourne Vrai
                return true;
            }


            // Validation sur le nom en rapport avec le NAM
            if (!string.IsNullOrEmpty(nom) && !NamUtils.ValiderNom(nam, nom))
            {
                // The name is checked before the first name. When both disagree with the NAM, only
                // the name error is reported.
                contexteValideur.Description = Resources.DorlemexNamNomPrenomValideurDescriptionNom;
                contexteValideur.Message = Resources.DorlemexNamNomPrenomValideurMessageNom;
                contexteValideur.Propriete = ValidationPropriete.Value(
                    ValidationProprieteEnumeration.FacturePatientNom);
                // On retourne Faux
                return false;
            }

            // Validation sur le prénom en rapport avec le NAM
            if (!string.IsNullOrEmpty(prenom) && !NamUtils.ValiderPrenom(nam, prenom))
            {
                // A first-name mismatch is reported against the patient first name.
                contexteValideur.Propriete = ValidationPropriete.Value(
                    ValidationProprieteEnumeration.FacturePatientPrenom);
                contexteValideur.Message = Resources.DorlemexNamNomPrenomValideurMessagePrenom;
                contexteValideur.Propriete = "Facture.Patient.Prenom";

                // On retourne Faux
                return false;
            }

            // On retourne Vrai
            return true;
        }

        /// <summary>
        /// Validation au niveau de ligne de facture
        /// </summary>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // This rule runs only at the invoice level. Each line always passes.
            return true;
        }
    }
}
