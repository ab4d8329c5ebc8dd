using AutoMapper;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using ElementContexte = DorleMex.Moneo.Commun.Model.Validation.ElementContexte;
using DorleMex.Moneo.Validation.Commun.Model;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Classe représentant la validation dorlemexCodeFacturationConflictuel.
    /// Contrairement au contrôleur de flux client, cette classe peut exploiter d'autres propriétés de la
    /// facture en plus de ses lignes.
    /// </summary>
    public class DorlemexCodeFacturationConflictuelValideur : ValideurBase
    {
        #region Constantes

        /// <summary>
        /// Constante représentant le code facturation Etude de morphologie cardiaque (génération automatique lors de la facturation
        /// des consultations échographiques).
        /// </summary>
        private const int CONST_CODE_FACTURATION_ETUDE_MORPHOLOGIE_CARDIAQUE = 8303;

        #endregion

        #region Protected / Virtual / Properties / ResourceDescription

        /// <summary>
        /// La description de ce type de validation (ressources).
        /// </summary>
        protected virtual string ResourceDescription
        {
            // Derived validators may override these texts. ResourceMessage is formatted with two
            // codes: the current line's, then the conflicting line's.
            get
            {
                return Resources.DorlemexCodeFacturationConflictuelValideurDescription;
            }
        }

        #endregion

        #region Protected / Virtual / Properties / ResourceMessage

        /// <summary>
        /// Le message d'erreur de ce type de validation (ressources).
        /// </summary>
        protected virtual string ResourceMessage
        {
            get
            {
                return Resources.DorlemexCodeFacturationConflictuelValideurMessage;
            }
        }

        #endregion

        #region Protected / Properties / ValidationType

        /// <summary>
        /// Le type de la validation traitée par ce contrôleur.
        /// </summary>
        protected override string ValidationType
        {
            get
            {
                return "dorlemexCodeFacturationConflictuel";
            }
        }

        #endregion

        #region Protected / Methodes / ValidationEstEligibleParLigneFacture

        /// <summary>
        /// Contrôle que la ligne est éligible en fonction des paramètres de
        /// la validation (les paramètres ne "matchent" pas la ligne ; c'est donc une règle inapplicable).
        /// </summary>
        /// <param name="contexte">
        /// Le contexte de travail.
        /// </param>
        /// <param name="contexteValideur">
        /// Le contexte courant du contrôleur.
        /// </param>
        /// <returns>
        /// Retourne true si ce contrôleur de validation traite le bon type de validation
        /// et / ou que le type de facturation correspond ; false sinon.
        /// </returns>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // The billing-code check runs first; if it fails, no invoice search is made.
            bool dataOk = ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);

            if (!dataOk)
            {
                return false;
            }

            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            // Liste d'éléments de contexte de la validation.
            List<ElementContexte> elementsContexteValidation = validation?.Regle?.ElementsContexte?.ToList() ?? new List<ElementContexte>();

            // Création filtre facture principal qui contient le filtre ligne facture pour les recherches du validateur.
            FiltreFacture filtreFacture = new FiltreFacture
            {
                MasquesEtablissement = validation?.Regle?.Masques?.ToList()
            };

            // Searching only for the current line's IdClient, with the rule's masks and context
            // elements, makes the rule eligible only if the current line itself matches them.
            filtreFacture.FiltreLigneFacture.IdClient = ligneFacture.IdClient;
            filtreFacture.FiltreLigneFacture.ElementsContexte.AddRange(elementsContexteValidation);

            // Recherche uniquement sur la ligne en cours.
            int nombreLigneFacture = NombreLignesFactureTrouvees(filtreFacture, contexte.Facture);

            // Eligibilité vers la facture courante s'il y a bien une ligne facture présente.
            return nombreLigneFacture > 0;
        }

        #endregion

        #region Protected / Methodes / ValiderRegleParFacture

        /// <summary>
        /// Valide la règle <see cref="Regle" /> de la portée en cours en contrôlant tous les
        /// éléments de la facture filtrés par le <see cref="ContexteValideur" />.
        /// </summary>
        /// <param name="contexte">
        /// Le contexte de validation en cours.
        /// </param>
        /// <param name="contexteValideur">
        /// Le contexte courant du contrôleur.
        /// </param>
        /// <returns>
        /// Retourne true si la validation est passée, false sinon.
        /// </returns>
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Always passes; conflicts are detected per line.
            return true;
        }

        #endregion

        #region Protected / Methodes / ValiderRegleParLignesFacture

        /// <summary>
        /// Valide la règle <see cref="Regle" /> de la portée en cours en contrôlant tous les
        /// éléments de la facture filtrés par le <see cref="ContexteValideur" />.
        /// </summary>
        /// <param name="contexte">
        /// Le contexte de validation en cours.
        /// </param>
        /// <param name="contexteValideur">
        /// Le contexte courant du contrôleur.
        /// </param>
        /// <returns>
        /// Retourne true si la validation est passée, false sinon.
        /// </returns>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            Patient patientFacture = contexte?.Facture?.Patient;

            // Without a patient, rule codes or a dispensing place code there is nothing to
            // compare, so the rule passes.
            if (patientFacture == null)
            {
                return true;
            }

            // Code facturation validation
            List<CodeFacturationValidation> codesFacturationRegle = validation?.Regle?.CodesFacturation;

            if (codesFacturationRegle == null || codesFacturationRegle.Count == 0)
            {
                return true;
            }

            // Lieu dispensation de la facture, s'il est null on ne peut pas valider la suite
            string lieuDispensationCode = contexte?.Facture?.LieuDispensation?.Code;

            if (lieuDispensationCode == null)
            {
                return true;
            }

            // Liste d'éléments de contexte de la validation.
            List<ElementContexte> elementContexteValidation = validation?.Regle?.ElementsContexte?.ToList() ?? new List<ElementContexte>();

            // Création du filtre facture principal qui contient respectivement les filtres date, patient masques
            // et le filtre ligne facture pour les recherches du validateur.
            FiltreFacture filtreFacture = new FiltreFacture();

            // Dereferences validation and, below, contexte.Portee.ValidationsExclues without null
            // checks, so both must be set before this step.
            filtreFacture.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);

            filtreFacture.MasquesEtablissement = validation?.Regle?.Masques?.ToList();
            // Excludes the current line so it never conflicts with itself. Also excludes lines
            // that were excluded for this same validation number.
            filtreFacture.FiltreLigneFacture.IdClientExclus.Add(ligneFacture.IdClient);
            filtreFacture.FiltreLigneFacture.IdClientExclus.AddRange(
                contexte.Portee.ValidationsExclues.Where(ve => ve.Numero == validation.Numero).Select(ve => ve.IdClientFactureLigne));
            filtreFacture.FiltreLigneFacture.CodesFacturation.AddRange(codesFacturationRegle);
            filtreFacture.FiltreLigneFacture.ElementsContexte.AddRange(elementContexteValidation);
            // Equal start and end dates restrict matches to the current line's service day.
            filtreFacture.FiltreLigneFacture.DateServiceDebut = ligneFacture.DateService;
            filtreFacture.FiltreLigneFacture.DateServiceFin = ligneFacture.DateService;

            // Records whether matches came from the current invoice. The cardiac morphology
            // exception below only counts those.
            bool isFactureCourante = true;

            // Liste des lignes facture trouvées avec ces filtres sans tenir compte de la ligne courante.
            List<FactureLigne> lignesFactureTrouvees = LignesFactureTrouvees(filtreFacture, contexte.Facture);
            if (lignesFactureTrouvees.Count == 0)
            {
                isFactureCourante = false;
                // The history is searched only when the current invoice has no match. The current
                // invoice's IdClient is excluded so its own history entry is not matched again.
                filtreFacture.IdClientExclus = contexte.Facture.IdClient;
                lignesFactureTrouvees = LignesFactureTrouvees(filtreFacture, contexte.HistoriqueFacture);
            }

            // Sortie de la règle (passée s'il n'y a aucune ligne trouvée avec les filtres).
            if (lignesFactureTrouvees.Count == 0)
            {
                return true;
            }

            // On récupère la première ligne facture trouvée.
            FactureLigne premiereLigneFactureTrouvee = lignesFactureTrouvees.FirstOrDefault();

            // Retour du contrôleur avec le message d'erreur et la propriété en erreur relatifs à cette règle.
            contexteValideur.Description = ResourceDescription;
            contexteValideur.Propriete = ValidationPropriete.Value(
                Model.Enumeration.ValidationProprieteEnumeration.LigneFactureCodeFacturationCode,
                ligneFacture);

            List<DorleMex.Moneo.Commun.Model.ElementContexte> elementsContexte = validation.Regle?.Suggestion?.ElementsContexte;

            if (elementsContexte?.Count > 0)
            {
                // Special case applies only when every suggested context element is the same-day
                // external consultation.
                if (elementsContexte.All(ec => ec.Code == ElementContexte.CONST_ELEMENT_CONTEXTE_CONSULTATION_EXTERNE_MEME_JOUR))
                {
                    // Règle passée si une des lignes trouvées sur la facture courante porte le code
                    // facturation Etude de morphologie cardiaque.
                    if (lignesFactureTrouvees.Any(lf => lf.CodeFacturation.Code == CONST_CODE_FACTURATION_ETUDE_MORPHOLOGIE_CARDIAQUE & isFactureCourante))
                    {
                        return true;
                    }

                    // If the current line is not 8303, the suggestion is dropped. If it is 8303, a
                    // confirmation text lets the user save anyway.
                    if (ligneFacture.CodeFacturation.Code != CONST_CODE_FACTURATION_ETUDE_MORPHOLOGIE_CARDIAQUE)
                    {
                        // On empêche la suggestion.
                        elementsContexte = new List<DorleMex.Moneo.Commun.Model.ElementContexte>();
                    }
                    else
                    {
                        // On autorise l'enreg en ajoutant un "je confirme".
                        contexteValideur.TexteConfirmation = Resources.DorlemexCodeFacturationConflictuelValideurConsultationExterneMemeJourTexteConfirmation;
                    }
                }

                // A replacement suggestion is attached only if context elements remain.
                if (elementsContexte.Count > 0)
                {
                    contexteValideur.Suggestion = new Suggestion
                    {
                        TypeSuggestion = "suggestionRemplacement",
                        ElementsContexte = elementsContexte
                    };
                }
            }

            // A message resource named on the rule replaces the default message and is used
            // without format arguments.
            if (!string.IsNullOrEmpty(validation?.Regle?.MessageResourceName))
            {
                contexteValideur.Message = Resources.ResourceManager.GetString(validation.Regle.MessageResourceName);
            }
            else
            {
                contexteValideur.Message = string.Format(ResourceMessage,
                CodeFacturation.CodeToString(ligneFacture.CodeFacturation),
                CodeFacturation.CodeToString(premiereLigneFactureTrouvee.CodeFacturation));
            }

            // Any remaining match fails the rule, even when a suggestion or confirmation text was
            // set.
            return false;
        }

        #endregion
    }
}
