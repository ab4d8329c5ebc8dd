/*
 * Checks that an invoice line with an eligible billing code supplies a value for each measurable
 * element the rule requires on the service date. The virtual RoleAnesthesie flag splits lines by
 * Role. With the default false, only lines whose Role is neither 2 nor 3 are checked; a subclass
 * returning true checks only roles 2 and 3. A failure cites the first missing element's
 * description.
 */
using System.Linq;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using CommonResources = DorleMex.Moneo.Validation.Commun.Properties.Resources;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Ramq
{
    public class RamqElementMesurableValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get { return "ramqElementMesurable"; }
        }
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        /// <summary>
        /// Defaults to false; overriding it to true swaps which roles the line-level check handles.
        /// </summary>
        protected virtual bool RoleAnesthesie
        {
            get { return false; }
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            if ( ligneFacture.Role == 2
                || ligneFacture.Role == 3 )
            {
                if (!RoleAnesthesie) return true;
            }
            else 
            {
                if (RoleAnesthesie) return true;
            }

            var elementsMesurable = validation.Regle?.ElementsMesurable;
            if (elementsMesurable == null) return true;
            // Keeps only the rule elements whose effective range, built from their start and end
            // dates, contains the line's service date. If none are left, the line passes.
            elementsMesurable = elementsMesurable
                .Where(vem =>
                {
                    var dateEffectivite = new DateEffective {DateDebut = vem.DateDebutEffectivite, DateFin = vem.DateFinEffectivite};
                    var estEligible = dateEffectivite.IsDateEligible(ligneFacture.DateService);
                    return estEligible;
                }).ToList();
            if (elementsMesurable.Count == 0) return true;

            // When the billing code carries measurable elements, only rule elements whose unit
            // matches a code element with no value are kept. Example: with rule units U1 and U2,
            // and a code where U1 is valued 5 and U2 is empty, U2 remains and the line fails. When
            // the code has no elements, every effective rule element stays and the line fails.
            var elementsMesurableCodeFacturation = ligneFacture.CodeFacturation.ElementsMesurable;
            if (elementsMesurableCodeFacturation?.Count > 0) 
            {
                elementsMesurable = elementsMesurable
                    .Where(vem => elementsMesurableCodeFacturation.Any(em => em.UniteMesure == vem.UniteMesure && !em.Valeur.HasValue) )
                    .ToList();
                if (elementsMesurable.Count == 0) return true;

            }

            contexteValideur.Description = CommonResources.RamqElementMesurableValideurDescription;
            // Only the first remaining element's description appears in the message, even if
            // several are missing.
            contexteValideur.Message = string.Format(CommonResources.RamqElementMesurableValideurMessage
                , CodeFacturation.CodeToString(ligneFacture?.CodeFacturation)
                , elementsMesurable[0].Description);
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture, null);
            return false;
        }
    }
}
