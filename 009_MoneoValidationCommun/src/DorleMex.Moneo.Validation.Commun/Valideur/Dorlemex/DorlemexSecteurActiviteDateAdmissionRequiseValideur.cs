/*
 * Requires an admission date (DateEntree) on invoices for identified patients whose dispensation
 * location's activity sector qualifies. A line is eligible only when its activity sector qualifies
 * and a filter built from the rule's billing codes and the current line's IdClient finds no
 * invoice line. For an eligible line, the check fails when DateEntree is missing. The
 * invoice-level check always passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexSecteurActiviteDateAdmissionRequiseValideur: ValideurBase
    {
        #region Propriétés
        protected override String ValidationType => "dorlemexSecteurActiviteDateAdmissionRequise";
        #endregion

        #region Méthodes
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // The sector test runs first, and a failing sector ends eligibility before any
            // filtering.
            var validationEstEligibleParSecteurActivite = ValidationEstEligibleParSecteurActivite(contexte, contexteValideur);
            if (!validationEstEligibleParSecteurActivite)
            {
                return false;
            }
            // Vérifie s'il n'y a pas une autre ligne de facturation ayant le meme code facturation
            var validationEnCours = contexteValideur.ValidationEnCours;
            var litgneFacture = contexteValideur.LigneFactureEnCours;
            var codeFacturations = validationEnCours?.Regle?.CodesFacturation;
            // With no billing codes on the rule, no filter is built and the line stays eligible.
            if (codeFacturations == null)
            {
                return true;
            }
            // On vérifie si la ligne de facture a le même code facturation
            var filtreFacture = new FiltreFacture();
            filtreFacture.FiltreLigneFacture.IdClient = litgneFacture.IdClient;
            // Rule codes are mapped by AutoMapper into CodeFacturationValidation, the type held by
            // the filter's list.
            filtreFacture.FiltreLigneFacture.CodesFacturation.AddRange(codeFacturations.Select(cf => AutoMapper.Mapper.Map<CodeFacturationValidation>(cf)));
            var nombreLignesFacture = NombreLignesFactureTrouvees(filtreFacture, contexte.Facture);
            // Any line found by the filter, meaning a count other than zero, makes the current
            // line ineligible. A count of zero keeps it eligible.
            if (nombreLignesFacture != 0)
            {
                return false;
            }
            return true;
                
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            var dateEntree = contexte?.Facture?.DateEntree;
            // A DateEntree that is present satisfies the rule immediately.
            if (dateEntree != null)
            {
                return true;
            }
            if(contexte?.Facture?.Patient == null)
            {
                return true;
            }
            // patientEstAnonime becomes true as soon as any of Nam, Nom or Prenom is non-empty. A
            // patient with none of the three passes.
            var patientEstAnonime = !String.IsNullOrEmpty(contexte?.Facture?.Patient?.Nam);
            patientEstAnonime |= !String.IsNullOrEmpty(contexte?.Facture?.Patient?.Nom);
            patientEstAnonime |= !String.IsNullOrEmpty(contexte?.Facture?.Patient?.Prenom);
            if (!patientEstAnonime)
            {
                return true;
            }
            var secteurActivite = contexte?.Facture?.LieuDispensation?.SecteurActivite;

            // A missing sector passes. Otherwise, AnySecteursActivite must accept the sector for
            // the failure below to be reported.
            if(secteurActivite == null)
            {
                return true;
            }      
                
            var anySecteursActivite = AnySecteursActivite(contexteValideur, secteurActivite);

            if (!anySecteursActivite)
            {
                return true;
            }

            // The failure points at FactureDateEntree, an invoice-level field, even though it is
            // raised per line.
            contexteValideur.Description = Resources.DorlemexSecteurActiviteDateAdmissionRequiseValideurDescription;
            contexteValideur.Message = Resources.DorlemexSecteurActiviteDateAdmissionRequiseValideurMessage;
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FactureDateEntree);
            return false;
        }
        #endregion
    }
}
