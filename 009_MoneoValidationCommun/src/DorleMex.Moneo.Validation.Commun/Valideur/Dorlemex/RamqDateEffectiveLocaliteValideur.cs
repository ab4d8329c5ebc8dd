namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    #region DorleMex

    using DorleMex.Moneo.Commun.Model;
    using DorleMex.Moneo.Commun.Model.Validation;
    using DorleMex.Moneo.Validation.Commun.Model;
    using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
    using DorleMex.Moneo.Validation.Commun.Properties;
    using System;

    #endregion DorleMex

    /// <summary>
    /// RamqDateEffectiveLocaliteValideur - Troisième cas de validation.
    /// </summary>
    public class RamqDateEffectiveLocaliteValideur : ValideurBase
    {
        #region Overrides of VaildeurBase

        /// <summary>
        /// Type de validation.
        /// </summary>
        protected override string ValidationType
        {
            get
            {
                return "ramqDateEffectiveLocalite";
            }
        }

        /// <summary>
        /// Valide si la validation est éligible par ligne facture.
        /// </summary>
        /// <param name="contexte">Contexte de validation.</param>
        /// <param name="contexteValideur">Contexte du valideur.</param>
        /// <returns>Valide si la validation est éligible par ligne facture.</returns>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // A line is eligible when either the dispensation place or the line's reference place
            // has localities according to AnyLocalites. TypeLieu is not checked here, only during
            // validation, so an eligible line can still pass.
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;

            // Localité au lieu de dispensation ?
            var lieuDispensation = contexte?.Facture?.LieuDispensation;
            // The dispensation place is tried first. The reference place is consulted only when
            // the dispensation place has none.
            if (this.AnyLocalites(contexteValideur, lieuDispensation))
            {
                /* Éligible. */
                return true;
            }

            // Localité au lieu de référence de la ligne facture ?
            var lieuReference = ligne?.LieuReference;
            if (this.AnyLocalites(contexteValideur, lieuReference))
            {
                /* Le lieu de référence possède un code de localité. Éligible. */
                return true;
            }

            // Ni l'un, ni l'autre, non éligible.
            return false;
        }

        /// <summary>
        /// Valide si la règle est valide (par facture).
        /// </summary>
        /// <param name="contexte">Contexte de validation.</param>
        /// <param name="contexteValideur">Contexte du valideur.</param>
        /// <returns>Valide si la règle est valide (par facture)</returns>
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Validation.
            return true;
        }

        /// <summary>
        /// Valide si la règle est valide (par lignes facture).
        /// </summary>
        /// <param name="contexte">Contexte de validation.</param>
        /// <param name="contexteValideur">Contexte du valideur.</param>
        /// <returns>Valide si la règle est valide (par lignes facture)</returns>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;

            // Règle ésligible.
            if (this.RegleEstEligible(contexteValideur, ligne))
            {
                // When RegleEstEligible holds, the line is valid without any place being
                // inspected.
                return true;
            }

            // Localité au lieu de dispensation ?
            var lieuDispensation = contexte?.Facture?.LieuDispensation;
            // The dispensation place is checked before the reference place. When both qualify,
            // only the dispensation place is reported.
            if (this.LocaliteEstPresente(contexte, contexteValideur, lieuDispensation))
            {
                /* Invalide. */
                contexteValideur.Description = Resources.RamqDateEffectiveLocaliteValideurDescription;
                // lieuDispensation is non-null here, because LocaliteEstPresente returns false for
                // null.
                contexteValideur.Message = string.Format(Resources.RamqDateEffectiveLocaliteValideurMessage, lieuDispensation.Code);
                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FactureLieuDispensationCode);

                /* Retourne la propriété invalide. */
                return false;
            }

            // Localité au lieu de référence ?
            var lieuReference = ligne?.LieuReference;
            if (this.LocaliteEstPresente(contexte, contexteValideur, lieuReference))
            {
                /* Invalide. */
                contexteValideur.Description = Resources.RamqDateEffectiveLocaliteValideurDescription;
                // lieuReference is non-null here for the same reason.
                contexteValideur.Message = string.Format(Resources.RamqDateEffectiveLocaliteValideurMessage, lieuReference.Code);
                // This error is tied to the line, while the dispensation error targets an invoice
                // field and passes no line.
                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureLieuReferenceCode, ligne);

                /* Retourne la propriété invalide. */
                return false;
            }

            // Valide.
            return true;
        }

        /// <summary>
        /// Valide si la localité est présente.
        /// </summary>
        /// <param name="contexte">Contexte.</param>
        /// <param name="contexteValideur">Contexte valideur.</param>
        /// <param name="lieuDispensation">Lieu de dispensation à valider.</param>
        /// <returns>Valide si la localité est présente.</returns>
        protected bool LocaliteEstPresente(ContexteValidation contexte, ContexteValideur contexteValideur, LieuDispensation lieuDispensation)
        {
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;
            Validation validation = contexteValideur.ValidationEnCours;

            // Existence.
            if (lieuDispensation == null)
            {
                // A missing place is never treated as a locality, so it produces no error.
                return false;
            }

            // Contenu, vérifie s'il s'agit d'une localité.
            var typeLieu = lieuDispensation.TypeLieu;
            // The match on "localite" is exact and case-sensitive. Any other value, including
            // null, is not a locality.
            if (typeLieu != "localite")
            {
                return false;
            }

            // All three conditions must hold for an error: the place exists, it is typed as a
            // locality, and AnyLocalites finds localities for it.
            return this.AnyLocalites(contexteValideur, lieuDispensation);
        }

        #endregion Overrides of VaildeurBase
    }
}
