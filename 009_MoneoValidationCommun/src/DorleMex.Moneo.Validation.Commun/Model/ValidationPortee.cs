using System.Collections.Generic;
using DorleMex.Moneo.Commun.Model.Enumeration;

namespace DorleMex.Moneo.Validation.Commun.Model
{
    /// <summary>
    /// Scope of one run: which line, how much history and whether to stop at the first error.
    /// </summary>
    public class ValidationPortee
    {
        public ValidationPortee()
        {
            NiveauHistoriqueRequis = NiveauHistoriqueEnumeration.nonApplicable;
            // Couverture starts at the enum's zero value. ValidationsExclues stays null until
            // assigned, yet the conflicting-code validator enumerates it.
            Couverture = default( ValidationCouvertureEnumeration );
        }
        ///<summary>Le niveau d'historique nécessaire pour effectuer la validation</summary>
        public NiveauHistoriqueEnumeration NiveauHistoriqueRequis { get; set; }
        ///<summary>Identifiant du ClientFactureLigne pour lequel on valide</summary>
        public string IdClientFactureLigne { get; set; }
        ///<summary>Valeur indiquant la couverture de la validation</summary>
        public ValidationCouvertureEnumeration Couverture { get; set; }
        ///<summary>Valeur indiquant si la validation doit s'arrêter a la premiere erreur</summary>
        public bool SansArret { get; set; }
        ///<summary> Liste de validation exclues </summary>
        public List<ValidationExclue> ValidationsExclues { get; set; }
    }
}
