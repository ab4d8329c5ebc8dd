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
    /// Validation pour le maximum de jours avec le plafond pour le délai maximum de facturation
    /// Pas d'exception pour modification, on parle du moment de la facturation initiale
    /// </summary>
    public class DorlemexDelaiMaximumFacturationValideur : ValideurBase
    {
        /// <summary>
        /// Type de validation
        /// </summary>
        protected override string ValidationType { get { return "dorlemexDelaiFacturationMaximum"; } }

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
            return true;
        }

        /// <summary>
        /// Validation au niveau de ligne de facture
        /// </summary>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;

            // ligne is dereferenced without a null check, so a current line must be set. A line
            // without a service date passes.
            if (!ligne.DateService.HasValue)
            {
                return true;
            }

            // Date minimum pour le délai maximum de facturation en fonction
            DateTime? dateMinimum = DateTime.Today.AddDays(-90);

            // Il y a un numero rammq, alors c'est une modification donc une date beaucoup plus grande
            long? numeroRamq = contexte?.Facture?.Recevabilite?.NumeroFactureRamq;
            // A RAMQ invoice number widens the window from 90 to 135 days before today. For
            // example, a service 100 days back fails on a first billing but passes on a
            // modification.
            if (numeroRamq != null)
            {
                // Maximum 0-45 jours, eux que l'empoployé a eu a corriger dans le temps donné
                dateMinimum = DateTime.Today.AddDays(-135);
            }

            // Validation
            if (!ligne.DateService.HasValue)
            {
                return true;
            }
            else if (DateTime.Compare(ligne.DateService.Value, dateMinimum.Value) >= 0)
            {
                // The cutoff is midnight today minus the days, and the comparison is inclusive. A
                // service exactly 90 days back (135 for a modification) still passes.
                return true;
            }
            else
            {
                // Only the description tells a first billing from a modification; the message is
                // the same for both.
                if (numeroRamq == null)
                {
                    contexteValideur.Description = Resources.DorlemexDelaiMaximumFacturationValideurDescription;
                } else
                {
                    contexteValideur.Description = Resources.DorlemexDelaiMaximumFacturationModificationValideurMessage;
                }
                contexteValideur.Message = Resources.DorlemexDelaiMaximumFacturationValideurMessage;
                contexteValideur.Propriete = ValidationPropriete.Value(
                    ValidationProprieteEnumeration.LigneFactureDateService, ligne);

                // On retourne Faux
                return false;
            }
        }
    }
}
