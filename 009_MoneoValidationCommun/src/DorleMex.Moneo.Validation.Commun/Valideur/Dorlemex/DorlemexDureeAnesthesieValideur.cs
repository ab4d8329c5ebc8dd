namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    #region DorleMex

    using DorleMex.Moneo.Commun.Model;
    using DorleMex.Moneo.Commun.Model.Enumeration;
    using DorleMex.Moneo.Commun.Model.Validation;
    using DorleMex.Moneo.Validation.Commun.Model;
    using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
    using DorleMex.Moneo.Validation.Commun.Properties;
    using System;

    #endregion DorleMex

    /// <summary>
    /// DorlemexDureeAnesthesieValideur - Dixième cas de validation.
    /// </summary>
    public class DorlemexDureeAnesthesieValideur : ValideurBase
    {
        #region Overrides of VaildeurBase

        /// <summary>
        /// Type de validation.
        /// </summary>
        protected override string ValidationType
        {
            get
            {
                return "dorlemexDureeAnesthesieMaximum";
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
            return this.ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);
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
            // validation and its Regle are dereferenced below without null checks, so both must be
            // set.
            Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;

            // Role anahésiste ou Chirurgien principal
            int? role = ligne.Role;
            // Only the anesthesia role and role 1 are checked. A null role, or any other role,
            // passes.
            if ( role != FactureLigne.ROLE_2_ANESTHESIE && role != FactureLigne.ROLE_1_RESPONSABLE_ACTE_OU_CONSULTATION_RADIOLOGIE )
            {
                return true;
            }

            // Periode de temps du Masque.
            PeriodeTemps periodeTempsMasque = validation.Regle.PeriodeTemps;
            // A rule with no time period sets no limit, so the line passes.
            if ( periodeTempsMasque == null )
            {
                return true;
            }

            // Période de temps est en minutes.
            if ( periodeTempsMasque.Unite != DureeUniteEnumeration.Minute )
            {
                // Periods in any other unit pass without conversion, because Valeur is read as
                // minutes.
                return true;
            }

            // Vérifie si la date de service est présente.
            if ( !ligne.DateService.HasValue )
            {
                return true;
            }

            // Vérifie si l'heure de début de service est valide.
            DateTime dateDebutService;
            // A null or unparseable start time passes. Only the time of day is kept from the
            // parsed value; its date part is dropped.
            if ( !DateTime.TryParse( ligne.HeureDebutService, out dateDebutService ) )
            {
                return true;
            }

            // Vérifie si la date de fin de service est présente.
            if ( !ligne.DateFinService.HasValue )
            {
                return true;
            }

            // Vérifie si l'heure de fin de service est valide.
            DateTime dateFinService;
            // A null or unparseable end time passes, just as for the start time.
            if ( !DateTime.TryParse( ligne.HeureFinService, out dateFinService ) )
            {
                return true;
            }

            // Date de service.
            DateTime dateServiceDebut = ligne.DateService.Value;
            // Joins the service date with the parsed time. For example, a start at 22:30 and an
            // end at 01:15 on the next day give 2 h 45, which is 165 minutes.
            dateServiceDebut = dateServiceDebut.Add( dateDebutService.TimeOfDay );

            // Date de fin de service.
            DateTime dateServiceFin = ligne.DateFinService.Value;
            dateServiceFin = dateServiceFin.Add( dateFinService.TimeOfDay );

            // Durée d'anesthésie.
            TimeSpan dureeAnesthesie = dateServiceFin - dateServiceDebut;

            // Durée permise.
            TimeSpan dureePermise = TimeSpan.FromMinutes( periodeTempsMasque.Valeur );

            // Valide si la durée d'anesthésie est supérieur à la durée permise.
            if ( dureeAnesthesie <= dureePermise )
            {
                // The limit is inclusive. With 120 minutes allowed, exactly 120:00 passes and
                // 120:01 fails. An end before the start gives a negative duration, which passes.
                return true;
            }

            // Invalide.
            contexteValideur.Description = Resources.DorlemexDureeAnesthesieValideurDescription;
            contexteValideur.Message = Resources.DorlemexDureeAnesthesieValideurMessage;
            // The failure is reported on the line's service date.
            contexteValideur.Propriete = ValidationPropriete.Value( ValidationProprieteEnumeration.LigneFactureDateService, ligne );

            return false;
        }

        #endregion Overrides of VaildeurBase
    }
}
