using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DorleMex.Moneo.Client.Model.Validation;
using DorleMex.Moneo.Commun.Model.Enumeration;

namespace DorleMex.Moneo.Client.Model.Interface.Validation
{
    /// <summary>
    /// Classe représentant la réponse de la validation d'un service
    /// </summary>
    [ComVisible(true)]
    [Guid("E16D888F-71E5-4B07-9020-A4BDC01B51D3")]
    public interface IValidationPortee
    {
        /// <summary>
        /// Niveau d'historique sanitaire auquel l'élément a besoin d'accéder
        /// </summary>
        NiveauHistoriqueEnumeration NiveauHistoriqueRequis { get; set; }

        /// <summary>
        /// Read-only string view of NiveauHistoriqueRequis, so COM clients cannot set the level
        /// through it.
        /// </summary>
        string StrNiveauHistoriqueRequis { get; }

        /// <summary>
        /// ID client de la ligne de la facture à valider
        /// </summary>
        string IdClientFactureLigne { get; set; }

        /// <summary>
        /// Retourne la réponse à la validation de la couverture d'un service
        /// </summary>
        ValidationCouvertureEnumeration Couverture { get; set; }
        /// <summary>
        /// String view of Couverture for COM. In ValidationPortee, a value that does not parse
        /// falls back to the enum default.
        /// </summary>
        string StrCouverture { get; set; }               

        /// <summary>
        /// Si retourné vrai, la facture peut être soumise sans tenir compte des validations suggérées
        /// </summary>
        bool SansArret { get; set; }

        /// <summary>
        /// Liste des validations qui ont été ignorées et non exclues
        /// </summary>
        List<ValidationExclue> ValidationsExclues { get; set; }

        /// <summary>
        /// COM cannot use the generic ValidationsExclues list, so items are added through this
        /// method.
        /// </summary>
        void AddValidationExclue(ValidationExclue item);
    }


}
