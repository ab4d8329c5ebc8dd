/*
 * Rejects a billing line when the rule's billing codes were already billed for the same hospital
 * entry date, or were billed in the history at the matching emergency establishment, and may offer
 * replacement codes. Eligibility is by billing code, and the invoice-level rule always passes.
 * ValiderRegleParLignesFacture runs the entry-date check first and the emergency check only when
 * the first passes. Either failure fills the description, message and property on the validator
 * context and asks FiltrerSuggestions which of the rule's suggested codes to offer. Each search
 * builds a FiltreFacture and scans the current invoice, the invoice history, or both.
 */
using System.Collections.Generic;
using System.Linq;

using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using DorleMex.Moneo.Commun.Utils;

using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;

using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexHospitalisationDateEntreeValideur : ValideurBase
    {
        /// <summary>
        /// Formats the conflict message from the first conflicting line's billing code and its
        /// service date as yyyy-MM-dd, so that line must carry a service date. Virtual, so a
        /// subclass may replace the wording.
        /// </summary>
        protected virtual string PreparerMessage(FactureLigne ligneFactureConflit)
        {
            var message = string.Format(Resources.DorlemexHospitalisationDateEntreeValideurMessage,
                                        CodeFacturation.CodeToString(ligneFactureConflit.CodeFacturation),
                                        ligneFactureConflit.DateService.Value.ToString("yyyy-MM-dd"));
            return message;
        }

        protected override string ValidationType
        {
            get { return "dorlemexHospitalisationDateEntree"; }
        }

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;
            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;

            // Without an entry date neither check applies and the line passes; it also means
            // contexte.Facture is non-null in both checks below.
            if (contexte?.Facture?.DateEntree == null)
            {
                return true;
            }

            string message;

            // Validation preliminaire
            if (!ValiderRegleParLignesFactureParDateEntree(contexte, ligneFacture, validation, out message))
            {
                contexteValideur.Description = Resources.DorlemexHospitalisationDateEntreeValideurDescription;
                contexteValideur.Message = message;
                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture, null);

                // A suggestion is attached only when at least one code survives filtering.
                var suggestionsValidees = FiltrerSuggestions(contexte, ligneFacture, validation);
                if (suggestionsValidees.Count > 0)
                {
                    contexteValideur.Suggestion = new Suggestion
                    {
                        TypeSuggestion = "suggestionRemplacement",
                        CodesFacturation = suggestionsValidees
                    };
                }

                return false;
            }

            // Validation urgence
            if (!ValiderRegleParLignesFactureUrgence(contexte, validation, out message))
            {
                contexteValideur.Description = Resources.DorlemexHospitalisationDateEntreeValideurDescription;
                contexteValideur.Message = message;
                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture, null);

                var suggestionsValidees = FiltrerSuggestions(contexte, ligneFacture, validation);
                if (suggestionsValidees.Count > 0)
                {
                    contexteValideur.Suggestion = new Suggestion
                    {
                        TypeSuggestion = "suggestionRemplacement",
                        CodesFacturation = suggestionsValidees
                    };
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a copy of the rule's suggested codes, trimmed only when there are exactly two.
        /// The first is treated as a follow-up visit code and removed when the line has no service
        /// date, or when it or any of the validation's billing codes already appears with the same
        /// entry date near the service date, on another line of the current invoice or of the
        /// history. Any other count returns the list unchanged.
        /// </summary>
        private List<CodeFacturation> FiltrerSuggestions(ContexteValidation contexte, FactureLigne ligneFacture, Moneo.Commun.Model.Validation.Validation validation)
        {
            var suggestions = validation.Regle.Suggestion.CodesFacturation.ToList();

            if (suggestions.Count == 2)
            {
                var dateService = ligneFacture.DateService;
                var specialiteMedicale = contexte.Facture?.Professionnel?.SpecialiteMedicale?.Code;
                // Only the first suggestion's code and medical specialty are carried into the
                // search list.
                var visiteSubsequente = suggestions.Select(s => new CodeFacturationValidation { Code = s.Code, SpecialiteMedicale = s.SpecialiteMedicale}).First();
                if (!dateService.HasValue)
                {
                    suggestions.RemoveAll(s => s.Code == visiteSubsequente.Code);
                    return suggestions;
                }
                
                var codeFacturationValides = validation?.CodesFacturation?.ToList();
                // An empty list keeps both suggestions without searching; these codes come from
                // validation.CodesFacturation, unlike the other checks, which read
                // validation.Regle.CodesFacturation.
                if (codeFacturationValides?.Count == 0)
                {
                    return suggestions;
                }

                codeFacturationValides.Add(visiteSubsequente);

                FiltreFacture filtreLigneFactureVerificationHospitalisation = new FiltreFacture();

                filtreLigneFactureVerificationHospitalisation.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);

                filtreLigneFactureVerificationHospitalisation.DateEntree = contexte.Facture.DateEntree;

                // The current line itself is excluded so it cannot count as its own earlier visit.
                filtreLigneFactureVerificationHospitalisation.FiltreLigneFacture.IdClientExclus.Add(ligneFacture.IdClient);

                filtreLigneFactureVerificationHospitalisation.FiltreLigneFacture.CodesFacturation.AddRange(codeFacturationValides);

                // Specialty code "27" narrows the window to one month on each side of the service
                // date; other specialties use three months, e.g. a service date on the 15th
                // searches from the 15th three months before to the 15th three months after.
                if (specialiteMedicale == "27")
                {
                    filtreLigneFactureVerificationHospitalisation.FiltreLigneFacture.DateServiceDebut = dateService.Value.AddMonths(-1);
                    filtreLigneFactureVerificationHospitalisation.FiltreLigneFacture.DateServiceFin = dateService.Value.AddMonths(1);
                }
                else
                {
                    filtreLigneFactureVerificationHospitalisation.FiltreLigneFacture.DateServiceDebut = dateService.Value.AddMonths(-3);
                    filtreLigneFactureVerificationHospitalisation.FiltreLigneFacture.DateServiceFin = dateService.Value.AddMonths(3);
                }

                int total = this.NombreLignesFactureTrouvees(filtreLigneFactureVerificationHospitalisation, contexte.Facture);
                // One match in the current invoice is enough, and the history is then not
                // searched.
                if (total >= 1)
                {
                    suggestions.RemoveAll(s => s.Code == visiteSubsequente.Code);
                    return suggestions;
                }

                // From here total is zero, so the next test depends only on the history count.
                filtreLigneFactureVerificationHospitalisation.IdClientExclus = contexte.Facture.IdClient;
                var historiqueFactureList = contexte.HistoriqueFacture.ToList();
                total += NombreLignesFactureTrouvees(filtreLigneFactureVerificationHospitalisation, historiqueFactureList);
                if (total >= 1)
                {
                    suggestions.RemoveAll(s => s.Code == visiteSubsequente.Code);
                    return suggestions;
                }
            }

            return suggestions;
        }

        /// <summary>
        /// Entry-date check: fails when any line with one of the rule's codes shares the invoice's
        /// entry date. The current line is not counted, nor are lines whose IdClientFactureLigne is
        /// listed in the scope's exclusions for this validation number.
        /// </summary>
        protected bool ValiderRegleParLignesFactureParDateEntree(ContexteValidation contexte, FactureLigne ligneFacture, Moneo.Commun.Model.Validation.Validation validation, out string message)
        {
            message = string.Empty;

            var dateEntree = contexte?.Facture?.DateEntree;
            if (!dateEntree.HasValue)
            {
                return true;
            }

            var codesFacturationValides = validation?.Regle?.CodesFacturation?.ToList();
            if (codesFacturationValides == null || codesFacturationValides.Count == 0)
            {
                return true;
            }

            FiltreFacture filtreLigneFactureVerificationHospitalisation = new FiltreFacture();

            filtreLigneFactureVerificationHospitalisation.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);

            filtreLigneFactureVerificationHospitalisation.DateEntree = dateEntree;

            filtreLigneFactureVerificationHospitalisation.FiltreLigneFacture.IdClientExclus.Add(ligneFacture.IdClient);
            filtreLigneFactureVerificationHospitalisation.FiltreLigneFacture.IdClientExclus.AddRange(
                contexte.Portee.ValidationsExclues.Where(ve => ve.Numero == validation.Numero).Select(ve => ve.IdClientFactureLigne));

            filtreLigneFactureVerificationHospitalisation.FiltreLigneFacture.CodesFacturation.AddRange(codesFacturationValides);

            var specialitesMedicale = validation?.Regle?.SpecialitesMedicale;
            // Only a non-empty specialty list restricts the search; null or empty leaves every
            // specialty eligible.
            if (specialitesMedicale?.Count > 0)
            {
                filtreLigneFactureVerificationHospitalisation.FiltreProfessionnel.FiltreSpecialiteMedicale.SpecialitesMedicale = specialitesMedicale;
            }

            var lignesFactureTrouvees = this.LignesFactureTrouvees(filtreLigneFactureVerificationHospitalisation, contexte.Facture);

            // La validation passe si elle n'a pas trouve de lignes de facture conflit
            if (lignesFactureTrouvees.Count > 0)
            {
                // A conflict in the current invoice fails at once, with the message built from the
                // first conflicting line, and the history is not searched.
                message = PreparerMessage(lignesFactureTrouvees[0]);
                return false;
            }

            // Set after the invoice search, so it affects only the history search.
            filtreLigneFactureVerificationHospitalisation.IdClientExclus = contexte.Facture.IdClient;
            var historiqueFactureList = contexte.HistoriqueFacture.ToList();
            lignesFactureTrouvees.AddRange(this.LignesFactureTrouvees(filtreLigneFactureVerificationHospitalisation, historiqueFactureList));

            if (lignesFactureTrouvees.Count > 0)
            {
                message = PreparerMessage(lignesFactureTrouvees[0]);
            }

            // Fails when any history line conflicts; the message names the first one found.
            return lignesFactureTrouvees.Count == 0;
        }

        /// <summary>
        /// Emergency check: searches only the history for lines with the rule's codes, and its
        /// specialties if any are given, billed at the establishment derived from the invoice's
        /// place of service. Virtual, so a subclass may change the check.
        /// </summary>
        protected virtual bool ValiderRegleParLignesFactureUrgence(ContexteValidation contexte, Moneo.Commun.Model.Validation.Validation validation, out string message)
        {
            message = string.Empty;

            var codesFacturationValides = validation?.Regle?.CodesFacturation?.ToList();

            if (codesFacturationValides == null || codesFacturationValides.Count == 0)
            {
                return true;
            }

            List<FactureLigne> lignesFactureTrouvees = new List<FactureLigne>();

            // contexte.Facture is dereferenced directly; the caller reaches this only after
            // confirming that the invoice has an entry date.
            var lieuDispensation = contexte.Facture.LieuDispensation?.Code;

            // Only a five-character place code is used, with its last character replaced by "7",
            // e.g. "12345" becomes "12347". Any other length, or no place at all, yields an empty
            // string, and the check then passes.
            lieuDispensation = (lieuDispensation?.Length == 5) ? (lieuDispensation.Substring(0, 4) + "7") : string.Empty;

            if (!string.IsNullOrEmpty(lieuDispensation))
            {
                FiltreFacture filtreLigneFactureVerificationUrgence = new FiltreFacture();

                filtreLigneFactureVerificationUrgence.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);

                filtreLigneFactureVerificationUrgence.IdClientExclus = contexte.Facture.IdClient;

                filtreLigneFactureVerificationUrgence.FiltreLigneFacture.CodesFacturation.AddRange(codesFacturationValides);

                var specialitesMedicale = validation?.Regle?.SpecialitesMedicale;
                if (specialitesMedicale?.Count > 0)
                {
                    filtreLigneFactureVerificationUrgence.FiltreProfessionnel.FiltreSpecialiteMedicale.SpecialitesMedicale = specialitesMedicale;
                }

                // A single inclusive mask limits matches to the derived establishment code.
                filtreLigneFactureVerificationUrgence.MasquesEtablissement = new List<Masque>
                {
                    new Masque
                    {
                        Valeur = lieuDispensation,
                        IsExclus = false
                    }
                };

                var historiqueFactureList = contexte.HistoriqueFacture.ToList();
                lignesFactureTrouvees = this.LignesFactureTrouvees(filtreLigneFactureVerificationUrgence, historiqueFactureList);
            }

            if (lignesFactureTrouvees.Count > 0)
            {
                // The message names the first history line found and its service date, formatted
                // as yyyy-MM-dd.
                message = string.Format(Resources.DorlemexHospitalisationDateEntreeValideurUrgenceMessage,
                                        CodeFacturation.CodeToString(lignesFactureTrouvees[0].CodeFacturation),
                                        lignesFactureTrouvees[0].DateService.Value.ToString("yyyy-MM-dd"));
            }

            // La validation passe si elle n'a pas trouve de lignes de facture conflit
            return lignesFactureTrouvees.Count == 0;
        }
    }
}
