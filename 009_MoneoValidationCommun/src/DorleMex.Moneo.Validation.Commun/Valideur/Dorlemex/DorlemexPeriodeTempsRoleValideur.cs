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
    /// Validation correspondant à la contrainte d'un maximum d'codes facturés pour une période
    /// </summary>
    public class DorlemexPeriodeTempsRoleValideur : DorlemexPeriodeTempsValideur
    {
        /// <summary>
        /// Filtre avec le role du client
        /// </summary>
        protected override bool FiltrerRole { get { return true; } }

        /// <summary>
        /// Type de validation
        /// </summary>
        protected override string ValidationType { get { return "dorlemexPeriodeTempsRole"; } }
    }
}
