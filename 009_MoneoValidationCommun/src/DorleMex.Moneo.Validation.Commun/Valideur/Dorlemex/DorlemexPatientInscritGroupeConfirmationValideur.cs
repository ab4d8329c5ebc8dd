/*
 * Derives from DorlemexPatientInscritGroupeValideur and keeps all of its logic, changing only two
 * properties. The group-confirmation flag is forced to true, and the validation type key is
 * replaced with this validator's own value.
 */
namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    #region DorleMex

    using DorleMex.Moneo.Validation.Commun.Model;
    using System;
    using DorleMex.Moneo.Commun.Model.Validation;
    using DorleMex.Moneo.Commun.Model;
    using DorleMex.Moneo.Validation.Commun.Properties;
    using DorleMex.Moneo.Commun.Model.Enumeration;

    #endregion DorleMex

    /// <summary>
    /// DorlemexPatientInscritGroupeConfirmationValideur - Troisième cas de validation.
    /// </summary>
    public class DorlemexPatientInscritGroupeConfirmationValideur : DorlemexPatientInscritGroupeValideur
    {
        #region Override of DorlemexPatientInscritGroupeValideur

        /// <summary>
        /// Groupe confirmation requise.
        /// </summary>
        protected override bool GroupeConfirmationRequise
        {
            // Returns a constant instead of reading any state, so every instance of this validator
            // has confirmation turned on.
            get { return true; }
        }

        /// <summary>
        /// Type de validation.
        /// </summary>
        protected override string ValidationType
        {
            get
            {
                return "dorlemexPatientInscritGroupeConfirmation";
            }
        }

        #endregion Override of DorlemexPatientInscritGroupeValideur
    }
}
