/*
 * Proposes a very-vulnerable-patient supplement for a line whose patient has no family doctor and
 * none attributed, passes PatientEstInscrit, and has an inscription judged very vulnerable.
 * Further gates follow in order. A count of current-invoice lines matching the MasquesLieuCabinet
 * and MasquesLieuClsc masks plus one literal mask must be nonzero. Then SupplementEstApplicable
 * must find no restrictive-code line on the invoice or in history. Any failed gate lets the line
 * pass; otherwise the line is reported with a supplement suggestion.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexSupplementPatientTresVulnerableNonInscritValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get { return Moneo.Commun.Model.Validation.Validation.TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_PATIENT_TRES_VULNERABLE_NON_INSCRIT; }
        }

        protected override Boolean ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        protected override Boolean ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        protected override Boolean ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var validation = contexteValideur.ValidationEnCours;
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            var professionnel = contexte?.Facture?.Professionnel;
            if (professionnel == null) return true;

            var dateLigneFacture = ligneFacture?.DateService;
            if (dateLigneFacture == null) return true;
            if (!contexte.ContexteInscription.EstPatientSansMedecinFamille) return true;
            if (!contexte.ContexteInscription.EstPatientSansMedecinFamilleAttribue) return true;
            // A false result from PatientEstInscrit ends the check with the line passing.
            if (!PatientEstInscrit(contexte, contexteValideur, false)) return true;

            var inscription = contexte?.Facture?.Patient?.Inscription;
            if (inscription == null) return true;
            // Vulnerability is judged at the line's service date.
            if (!inscription.EstTresVulnerable(dateLigneFacture)) return true;

            var filtreRecherche = new FiltreFacture();
            var masquesEtablissement = new List<Masque>();
            masquesEtablissement.AddRange(Masque.MasquesLieuCabinet());
            masquesEtablissement.AddRange(Masque.MasquesLieuClsc());
            masquesEtablissement.Add(new Masque { Valeur = "4XXX1" });
            // Only establishment masks are set on this filter; no code, date or history level
            // narrows it.
            filtreRecherche.MasquesEtablissement = masquesEtablissement;

            var facturesAnnulees = NombreLignesFactureTrouvees(filtreRecherche, contexte.Facture);
            // A count of zero ends the check with the line passing.
            if (facturesAnnulees == 0) return true;

            if (!SupplementEstApplicable(contexte, contexteValideur)) return true;

            contexteValideur.Description = Resources.DorlemexSupplementPatientTresVulnerableNonInscritValideurDescription;
            contexteValideur.Message = String.Format(Resources.DorlemexSupplementPatientTresVulnerableNonInscritValideurMessage, CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);
            contexteValideur.Suggestion = new Suggestion();
            contexteValideur.Suggestion.TypeSuggestion = Suggestion.CONST_TYPE_SUGGESTION_SUPPLEMENT;
            // The suggested codes come from the rule's suggestion, not from the
            // CodesFacturationRestrictif list used in the search.
            contexteValideur.Suggestion.CodesFacturation = validation?.Regle?.Suggestion?.CodesFacturation?.ToList();
            contexteValideur.Suggestion.SupplementDateService = ligneFacture.DateService;
            contexteValideur.Suggestion.SupplementHeureDebutService = ligneFacture.HeureDebutService;
            contexteValideur.Suggestion.SupplementElementsContextes = SupplementElementsContextes(contexte, ligneFacture);
            return false;
        }

        /// <summary>
        /// Answers true only when the rule has restrictive codes and neither search finds a line
        /// with them. With no restrictive codes, the supplement is never proposed.
        /// </summary>
        private Boolean SupplementEstApplicable(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var validation = contexteValideur.ValidationEnCours;
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            var codesFacturationRestrictif = validation?.Regle?.CodesFacturationRestrictif;
            if (codesFacturationRestrictif == null || !codesFacturationRestrictif.Any()) return false;

            var filtreRecherche = new FiltreFacture();
            filtreRecherche.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);
            // The current line's IdClient goes into the line-level exclusion list. The invoice's
            // IdClient is set on the invoice-level filter only after the first search, before the
            // history search.
            filtreRecherche.FiltreLigneFacture.IdClientExclus.Add(ligneFacture.IdClient);
            filtreRecherche.FiltreLigneFacture.CodesFacturation.AddRange(codesFacturationRestrictif);
            var lignesFacture = LignesFactureTrouvees(filtreRecherche, contexte.Facture);

            filtreRecherche.IdClientExclus = contexte.Facture.IdClient;
            var factures = contexte.HistoriqueFacture.ToList();
            lignesFacture.AddRange(LignesFactureTrouvees(filtreRecherche, factures));
            var lignesFactureTrouvees = lignesFacture.Count();

            // Any single match in the invoice or its history blocks the supplement.
            return lignesFactureTrouvees == 0;
        }
    }
}
