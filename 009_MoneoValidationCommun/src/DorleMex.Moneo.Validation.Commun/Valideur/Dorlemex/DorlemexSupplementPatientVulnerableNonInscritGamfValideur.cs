using System;
using System.Collections.Generic;
using System.Linq;

using DorleMex.Moneo.Commun.Controleur;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Classe de validation Dorlemex DorlemexSupplementPatientVulnerableNonInscritGamf.
    /// Permet d'appliquer le supplément de rémunération du patient vulnérable non inscrit.
    /// </summary>
    public class DorlemexSupplementPatientVulnerableNonInscritGamfValideur : ValideurBase
    {
        protected override String ValidationType { get { return "dorlemexSupplementPatientVulnerableNonInscritGamf"; } }

        #region Validation implementation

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
            // Every early exit returns true, leaving contexteValideur untouched.
            var validationEnCours = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;
            Professionnel professionnel = contexte?.Facture?.Professionnel;

            if (professionnel == null)
                return true;

            DateTime? dateService = ligneFacture?.DateService;
            if (dateService == null)
                return true;

            // Si le patient a un medecin de famille actif, on sort
            if (!contexte.ContexteInscription.EstPatientSansMedecinFamille)
                return true;

            // Si le patient est non inscrit
            if (!contexte.ContexteInscription.EstPatientSansMedecinFamilleAttribue)
                return true;

            // Si le patient est inscrit
            if (!this.PatientEstInscrit(contexte, contexteValideur, true))
                return true;

            // Si le patient est vulnérable
            if (!this.PatientEstVulnerable(contexte, contexteValideur))
                return true;

            // Vérification du statut de vulnérabilité du patient, si le patient est
            // considéré comme très vulnérable à la date de service, on sort.
            PatientInscription inscription = contexte?.Facture?.Patient?.Inscription;
            if (inscription == null)
                return true;

            // A very vulnerable patient is left to the very-vulnerable validator, which tests the
            // same condition the other way.
            if (inscription.EstTresVulnerable(dateService.Value))
                return true;

            // Filtre
            FiltreFacture filtreValidation = new FiltreFacture();

            // Only establishment masks go into this filter, with no codes or dates. The count
            // therefore checks for any invoice line at a cabinet, a CLSC, or the "4XXX1" mask.
            var masquesEtablissement = new List<Masque>();
            masquesEtablissement.AddRange(Masque.MasquesLieuCabinet());
            masquesEtablissement.AddRange(Masque.MasquesLieuClsc());
            masquesEtablissement.Add(new Masque() { Valeur = "4XXX1" });
            filtreValidation.MasquesEtablissement = masquesEtablissement;

            // Si aucune ligne de facture n'est repérée via les filtres, on sort
            if (this.NombreLignesFactureTrouvees(filtreValidation, contexte.Facture) == 0)
                return true;

            // Si le supplement a déjà été appliqué pour un patient non inscrit GAMF, on sort.
            if (!SupplementEstApplicable(contexte, contexteValideur))
                return true;

            // Compilation du message
            contexteValideur.Description = DorleMex.Moneo.Validation.Commun.Properties.Resources.DorlemexSupplementPatientVulnerableNonInscritGamfValideurDescription;
            // This is reached only when every check passed. False is returned with a filled
            // context, so the line is reported with a supplement suggestion.
            contexteValideur.Message = string.Format(
                DorleMex.Moneo.Validation.Commun.Properties.Resources.DorlemexSupplementPatientVulnerableNonInscritGamfValideurMessage,
                CodeFacturation.CodeToString(ligneFacture.CodeFacturation)
                );
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);
            contexteValideur.Suggestion = new Suggestion();
            contexteValideur.Suggestion.TypeSuggestion = "suggestionSupplement";
            // ToList copies the configured codes. The result is null if the rule has no
            // suggestion.
            contexteValideur.Suggestion.CodesFacturation = validationEnCours?.Regle?.Suggestion?.CodesFacturation?.ToList();
            contexteValideur.Suggestion.SupplementDateService = ligneFacture.DateService;
            contexteValideur.Suggestion.SupplementHeureDebutService = ligneFacture.HeureDebutService;
            contexteValideur.Suggestion.SupplementElementsContextes = SupplementElementsContextes(contexte, ligneFacture);
            return false;
        }

        /// <summary>
        /// Applique la règle supplément.
        /// </summary>
        private Boolean SupplementEstApplicable(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var validationEnCours = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            // On déclare les codes restrictifs.
            var codesFacturationRestrictif = validationEnCours?.Regle?.CodesFacturationRestrictif;
            // With no restrictive codes configured the supplement is never applicable, so this
            // validator never fires.
            if (codesFacturationRestrictif == null || !codesFacturationRestrictif.Any())
                return false;

            // On setup le filtre et on y ajoute les codes restrictifs
            var filtre = new FiltreFacture();
            // validationEnCours is non-null here, because the restrictive codes were read through
            // it.
            filtre.RafraichirFiltreNiveauHistorique(validationEnCours.NiveauHistorique, contexte.Facture);
            // The current line's client is excluded from the line-level filter for both searches.
            filtre.FiltreLigneFacture.IdClientExclus.Add(ligneFacture.IdClient);
            filtre.FiltreLigneFacture.CodesFacturation.AddRange(codesFacturationRestrictif);

            // Recherche des ligne facture du même type que celle évaluée.
            List<FactureLigne> ligneFacturesTrouvees = this.LignesFactureTrouvees(filtre, contexte.Facture);

            // Recherche des ligne facture dans l'historique
            filtre.IdClientExclus = contexte.Facture.IdClient;
            // HistoriqueFacture must not be null, since ToList would throw on it.
            List<Facture> historique = contexte.HistoriqueFacture.ToList();
            ligneFacturesTrouvees.AddRange(this.LignesFactureTrouvees(filtre, historique));

            // Si une ligne de facture est trouvée, on sort
            return ligneFacturesTrouvees.Count() == 0;
        }

        #endregion Validation implementation
    }
}
