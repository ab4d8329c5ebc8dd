/*
 * Applies one kind of validation, chosen by ValidationType, to an invoice and its lines, and
 * records each broken rule in the validation context. Valider builds a ContexteValideur that holds
 * the invoice lines kept by a client filter and the validations of the matching type. ValiderRegle
 * then runs each validation once at invoice level and once for every eligible line, through
 * abstract hooks that subclasses implement. The ContexteValideur is shared, changing state: the
 * current validation, the current line, and the Propriete, Message and related fields that hooks
 * set before a breach is built. The other protected helpers are eligibility tests that subclasses
 * combine, some of which search the current invoice and then the history through FiltreFacture.
 */
using AutoMapper;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Regles;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System;
using System.Collections.Generic;
using System.Linq;
using ElementContexte = DorleMex.Moneo.Commun.Model.ElementContexte;
using PeriodeAge = DorleMex.Moneo.Commun.Model.Validation.PeriodeAge;

namespace DorleMex.Moneo.Validation.Commun.Valideur
{
    /// <summary>
    /// Subclasses supply the type string and the three hooks; everything else is overridable shared
    /// behaviour built on ContexteValideur.ValidationEnCours and LigneFactureEnCours.
    /// </summary>
    public abstract class ValideurBase
    {
        /// <summary>
        /// Compared by exact string equality with Validation.Type, both when filtering validations
        /// in Valider and when checking one validation in ValidationEstEligible.
        /// </summary>
        protected abstract String ValidationType { get; }

        /// <summary>
        /// Decides whether the current validation applies to ContexteValideur.LigneFactureEnCours;
        /// lines that return false are skipped by ValiderRegle rather than counted as failures.
        /// </summary>
        protected abstract Boolean ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur);

        /// <summary>
        /// Called once per validation before the line loop; ValiderRegle does not set
        /// LigneFactureEnCours for this call, so it may still hold a line from the previous
        /// validation's loop. Returning false records a breach built from the fields the hook left
        /// on contexteValideur.
        /// </summary>
        protected abstract Boolean ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur);

        /// <summary>
        /// Called only for lines that passed the eligibility hook; returning false records a breach
        /// for that line unless it is excluded by the scope.
        /// </summary>
        protected abstract Boolean ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur);

        /// <summary>
        /// Public entry point. The result is false as soon as a breach is recorded without
        /// SansArret, and otherwise reflects the whole ReglesEnfreintes list, including entries
        /// already present before this call.
        /// </summary>
        public Boolean Valider(ContexteValidation contexte)
        {
            var contexteValideur = CreerContexteValideur(contexte);
            contexteValideur.Validations = FilterValidationsParType(contexte);

            return ValiderRegle(contexte, contexteValideur);
        }

        /// <summary>
        /// Checks whether one given validation would apply to at least one filtered line, without
        /// running the validation itself.
        /// </summary>
        public Boolean ValidationEstEligible(ContexteValidation contexte, DorleMex.Moneo.Commun.Model.Validation.Validation validation)
        {
            // A validation of another type is never eligible for this validator.
            if (validation.Type != ValidationType)
                return false;

            var contexteValideur = CreerContexteValideur(contexte);
            // The list is replaced by this single validation so the context matches what
            // ValiderRegle would see for it.
            contexteValideur.Validations = new List<DorleMex.Moneo.Commun.Model.Validation.Validation>();
            contexteValideur.Validations.Add(validation);

            // For this validation type, eligibility is granted without looking at any line, even
            // when the filtered list is empty.
            if (ValidationType == "dorlemexFactureNombreLigneMinimumRequise")
                return true;

            // Returns at the first eligible line; with no filtered lines the answer is false.
            foreach (var ligneFacture in contexteValideur.LignesFacture)
            {
                contexteValideur.ValidationEnCours = validation;
                contexteValideur.LigneFactureEnCours = ligneFacture;

                if (ValidationEstEligibleParLigneFacture(contexte, contexteValideur))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds a fresh context on each call. Lines are kept when they pass a FiltreLigneFacture
        /// whose only setting is IdClient, taken from the scope's IdClientFactureLigne, with no
        /// owning invoice passed. ToList gives a new list, so the in-place Reverse in ValiderRegle
        /// does not reorder the invoice's own lines.
        /// </summary>
        private ContexteValideur CreerContexteValideur(ContexteValidation contexte)
        {
            var contexteValideur = new ContexteValideur();
            var idClient = contexte?.Portee?.IdClientFactureLigne;
            var filtreLigneFacture = new FiltreLigneFacture { IdClient = idClient };
            var lignesFacture = contexte.Facture.LignesFacture.Where(lf => filtreLigneFacture.Filtrer(lf, null)).ToList();
            contexteValideur.LignesFacture = lignesFacture;

            return contexteValideur;
        }

        /// <summary>
        /// Builds a breach from Description, Message, Propriete, the current validation and
        /// Suggestion as a hook left them, then copies TexteConfirmation; subclasses can override
        /// it to add data.
        /// </summary>
        protected virtual RegleEnfreinteValidation CreerRegleEnfreinteValidation(ContexteValideur contexteValideur)
        {
            var regleEnfreinteValidation = new RegleEnfreinteValidation(contexteValideur.Description, contexteValideur.Message, contexteValideur.Propriete, contexteValideur.ValidationEnCours, contexteValideur.Suggestion, null);
            regleEnfreinteValidation.TexteConfirmation = contexteValideur.TexteConfirmation;

            return regleEnfreinteValidation;
        }

        /// <summary>
        /// Keeps, in their original order, only the validations whose Type equals ValidationType.
        /// </summary>
        protected virtual List<DorleMex.Moneo.Commun.Model.Validation.Validation> FilterValidationsParType(ContexteValidation contexte)
        {
            return contexte.Validations.Where(v => v.Type == ValidationType).ToList();
        }

        /// <summary>
        /// Runs each validation at invoice level, then line by line. A failure is ignored when the
        /// scope's ValidationsExclues has an entry with the same Propriete and the same validation
        /// Numero. An ignored failure neither records a breach nor stops the run.
        /// </summary>
        protected virtual Boolean ValiderRegle(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            Boolean resultat;

            foreach (var validation in contexteValideur.Validations)
            {
                // Set before the invoice-level hook so that the hook and
                // CreerRegleEnfreinteValidation both see the validation being run.
                contexteValideur.ValidationEnCours = validation;

                resultat = ValiderRegleParFacture(contexte, contexteValideur);
                if (!resultat)
                {
                    // Read after the hook so the exclusion match uses the Propriete the hook has
                    // just set.
                    var propriete = contexteValideur.Propriete;

                    if (!contexte.Portee.ValidationsExclues.Any(ve => ve.Propriete == propriete && ve.Numero == validation.Numero))
                    {
                        contexteValideur.Propriete = contexteValideur.Propriete;
                        contexte.ReglesEnfreintes.Add(CreerRegleEnfreinteValidation(contexteValideur));
                        // With SansArret the run continues and collects every breach; without it,
                        // the first recorded breach ends the run with false.
                        if (!contexte.Portee.SansArret)
                            return false;
                    }
                }

                // List.Reverse works in place on the list held by the context, so the visiting
                // order flips for each validation: the first validation walks the lines last to
                // first, the second first to last, and so on.
                contexteValideur.LignesFacture.Reverse();
                foreach (var ligneFacture in contexteValideur.LignesFacture)
                {
                    contexteValideur.LigneFactureEnCours = ligneFacture;

                    // An ineligible line is not a failure; it is simply not validated.
                    if (!ValidationEstEligibleParLigneFacture(contexte, contexteValideur))
                    {
                        continue;
                    }

                    resultat = ValiderRegleParLignesFacture(contexte, contexteValideur);
                    if (!resultat)
                    {
                        String propriete = contexteValideur.Propriete;

                        // The same exclusion rule as at invoice level, matched on the Propriete
                        // set by the line hook.
                        if (!contexte.Portee.ValidationsExclues.Any(ve => ve.Propriete == propriete && ve.Numero == validation.Numero))
                        {
                            contexteValideur.Propriete = propriete;
                            var regleEnfreinte = CreerRegleEnfreinteValidation(contexteValideur);
                            contexte.ReglesEnfreintes.Add(regleEnfreinte);

                            if (!contexte.Portee.SansArret)
                                return false;
                        }
                    }
                }
            }

            // Breaches added by earlier validators sharing this ContexteValidation also make the
            // result false.
            return !contexte.ReglesEnfreintes.Any();
        }

        /// <summary>
        /// Matches the code against the validation's own CodesFacturation list, not the rule's. In
        /// exclusion mode the result is inverted: with list {A, B} and code C, inclusive mode gives
        /// false and exclusive mode gives true. A null code or a null list gives false in both
        /// modes.
        /// </summary>
        protected virtual Boolean AnyCodesFacturation(ContexteValideur contexteValideur, CodeFacturation codeFacturation)
        {
            var validation = contexteValideur.ValidationEnCours;

            if (codeFacturation == null)
                return false;

            if (validation.CodesFacturation == null)
                return false;

            if (validation.IsCodeFacturationExclus)
                return !validation.CodesFacturation.Any(sa => sa.Code == codeFacturation.Code);
            else
                return validation.CodesFacturation.Any(sa => sa.Code == codeFacturation.Code);
        }

        /// <summary>
        /// Looks for another line on the same service day that carries one of the rule's
        /// restrictive codes, has a different IdClient and, if the current line has a role, the
        /// same role. The current invoice is searched first; the history is searched only when the
        /// current invoice yields nothing.
        /// </summary>
        protected virtual Boolean AnyCodesFacturationRestrictif(ContexteValidation contexte, ContexteValideur contexteValideur, Boolean ignorerSceanceDifferente = false)
        {
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            var validation = contexteValideur.ValidationEnCours;
            var codesFacturation = validation?.Regle?.CodesFacturationRestrictif;

            if (codesFacturation == null || !codesFacturation.Any())
                return false;

            var filtreFacture = new FiltreFacture();
            filtreFacture.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);
            // Lines sharing the current line's IdClient, including the current line itself, are
            // left out of the count.
            filtreFacture.FiltreLigneFacture.IdClientExclus.Add(ligneFacture.IdClient);
            filtreFacture.FiltreLigneFacture.CodesFacturation.AddRange(codesFacturation);
            if (ignorerSceanceDifferente)
            {
                // With ignorerSceanceDifferente, lines that carry the separate-session context
                // element are excluded from the count.
                filtreFacture.FiltreLigneFacture.ElementsContexte.Add(new DorleMex.Moneo.Commun.Model.Validation.ElementContexte { Code = ElementContexte.CONST_ELEMENT_CONTEXTE_SEANCE_DIFFERENTE, IsExclus = true });
            }
            // The window runs from DateService to one tick before the same time on the next day; a
            // midnight DateService therefore covers exactly that calendar day. DateService must
            // have a value, since .Value is read here.
            filtreFacture.FiltreLigneFacture.DateServiceDebut = ligneFacture.DateService;
            filtreFacture.FiltreLigneFacture.DateServiceFin = ligneFacture.DateService.Value.AddDays(1).AddTicks(-1);
            // The role constraint is applied only when the current line has a role; otherwise
            // lines of any role can match.
            if (ligneFacture.Role.HasValue)
                filtreFacture.FiltreLigneFacture.Roles.Add(ligneFacture.Role.Value);

            var nbLignesFactureTrouvees = NombreLignesFactureTrouvees(filtreFacture, contexte.Facture);
            if (nbLignesFactureTrouvees == 0)
            {
                // Before the history search, the invoice-level IdClientExclus is set to the
                // current invoice's IdClient; the line-level settings stay as they were.
                filtreFacture.IdClientExclus = contexte.Facture.IdClient;
                nbLignesFactureTrouvees = NombreLignesFactureTrouvees(filtreFacture, contexte.HistoriqueFacture);
            }

            if (nbLignesFactureTrouvees > 0)
                return true;

            return false;
        }

        /// <summary>
        /// True when the line keeps at least one context element under the validation's own element
        /// list and its inclusion or exclusion mode.
        /// </summary>
        protected virtual Boolean AnyElementsContexte(ContexteValideur contexteValideur, FactureLigne ligneFacture)
        {
            var elementsContexteEligibles = ElementsContexteEligibles(contexteValideur, ligneFacture);
            return elementsContexteEligibles.Count > 0;
        }

        /// <summary>
        /// True when the rule-level comparison in the given mode yields at least one element.
        /// </summary>
        protected virtual Boolean AnyElementsContexteRegle(ContexteValideur contexteValideur, FactureLigne ligneFacture, ElementContexteComparaisonMode elementContexteComparaisonMode)
        {
            var elementsContexteReglesEligibles = ElementsContexteRegleEligibles(contexteValideur, ligneFacture, elementContexteComparaisonMode);
            return elementsContexteReglesEligibles.Count > 0;
        }

        /// <summary>
        /// Resolves the rule's group names against contexte.GroupesCodeFacturation and checks
        /// whether the code belongs to any of those groups. Names with no matching group are
        /// ignored; for example, rule groups {G1, G9} with only G1 defined search G1's codes only.
        /// </summary>
        protected virtual Boolean AnyGroupesCodeFacturation(ContexteValidation contexte, ContexteValideur contexteValideur, CodeFacturation codeFacturation)
        {
            var validation = contexteValideur.ValidationEnCours;

            if (codeFacturation == null)
                return false;

            var noms = validation?.Regle?.GroupesCodeFacturation?.Select(gcf => gcf.Nom);

            if (noms == null || !noms.Any())
                return false;

            var groupesCodeFacturation = contexte.GroupesCodeFacturation.Where(gcf => noms.Any(n => n == gcf.Nom)).ToList();

            return groupesCodeFacturation.SelectMany(gcf => gcf.CodesFacturation).Any(cf => cf.Code == codeFacturation.Code);
        }

        /// <summary>
        /// Matches by Code against the validation's own Localites list; a null place or a null list
        /// gives false.
        /// </summary>
        protected virtual Boolean AnyLocalites(ContexteValideur contexteValideur, LieuDispensation lieuDispensation)
        {
            var validation = contexteValideur.ValidationEnCours;

            if (lieuDispensation == null)
                return false;

            if (validation.Localites == null)
                return false;

            return validation.Localites.Any(l => l.Code == lieuDispensation.Code);
        }

        /// <summary>
        /// The bounds are inclusive: with a range from 100 to 199, code 150 and code 199 match, and
        /// code 200 does not. With no range, or a null code, the result is false.
        /// </summary>
        protected virtual Boolean AnyPlagesCodeFacturation(ContexteValideur contexteValideur, CodeFacturation codeFacturation)
        {
            var validation = contexteValideur.ValidationEnCours;

            if (codeFacturation == null)
                return false;

            var plagesCodeFacturation = validation?.Regle?.PlagesCodeFacturation;

            if (plagesCodeFacturation == null || !plagesCodeFacturation.Any())
                return false;

            return plagesCodeFacturation.Any(sa => sa.CodeFacturationLimiteInferieure <= codeFacturation.Code && sa.CodeFacturationLimiteSuperieure >= codeFacturation.Code);
        }

        /// <summary>
        /// Matches the sector by Code against the validation's SecteursActivite; a null sector or a
        /// null list gives false.
        /// </summary>
        protected virtual Boolean AnySecteursActivite(ContexteValideur contexteValideur, SecteurActivite secteurActivite)
        {
            var validation = contexteValideur.ValidationEnCours;

            if (secteurActivite == null)
                return false;

            if (validation.SecteursActivite == null)
                return false;

            return validation.SecteursActivite.Any(sa => sa.Code == secteurActivite.Code);
        }

        /// <summary>
        /// Runs the same same-day search as AnyCodesFacturationRestrictif, but with the rule's
        /// suggested codes and without the separate-session option. The suggested codes are
        /// converted through the static AutoMapper Mapper, which needs a map to
        /// CodeFacturationValidation configured.
        /// </summary>
        protected virtual Boolean AnySuggestionCodesFacturation(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            var validation = contexteValideur.ValidationEnCours;
            var codesFacturation = validation?.Regle?.Suggestion?.CodesFacturation;

            if (codesFacturation == null || !codesFacturation.Any())
                return false;

            var filtreFacture = new FiltreFacture();
            filtreFacture.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);
            filtreFacture.FiltreLigneFacture.IdClientExclus.Add(ligneFacture.IdClient);
            filtreFacture.FiltreLigneFacture.CodesFacturation.AddRange(codesFacturation.Select(cf => Mapper.Map<CodeFacturationValidation>(cf)));
            filtreFacture.FiltreLigneFacture.DateServiceDebut = ligneFacture.DateService;
            filtreFacture.FiltreLigneFacture.DateServiceFin = ligneFacture.DateService.Value.AddDays(1).AddTicks(-1);
            if (ligneFacture.Role.HasValue)
                filtreFacture.FiltreLigneFacture.Roles.Add(ligneFacture.Role.Value);

            var nbLignesFactureTrouvees = NombreLignesFactureTrouvees(filtreFacture, contexte.Facture);
            if (nbLignesFactureTrouvees == 0)
            {
                filtreFacture.IdClientExclus = contexte.Facture.IdClient;
                nbLignesFactureTrouvees = NombreLignesFactureTrouvees(filtreFacture, contexte.HistoriqueFacture);
            }

            if (nbLignesFactureTrouvees > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Finds the vulnerability entry whose four code columns contain the code, or null if none
        /// does. SingleOrDefault throws when more than one entry matches.
        /// </summary>
        protected virtual CodeFacturationVulnerabilite CodeFacturationVulnerabiliteEligible(ContexteValidation contexte, Int32 codeFacturation)
        {
            return contexte.CodesFacturationVulnerabilite.SingleOrDefault(cf => cf.CodeVulnerable == codeFacturation || cf.CodeNonVulnerable == codeFacturation || cf.CodeVulnerable500PatientInscritOuPlus == codeFacturation || cf.CodeNonVulnerable500PatientInscritOuPlus == codeFacturation);
        }

        /// <summary>
        /// True only when a single rule entry satisfies all three conditions at once: the same
        /// code, the same specialty as the invoice's professional, and an effectivity window that
        /// contains the line's service date.
        /// </summary>
        protected virtual Boolean CodeFacturationRegleEstEligible(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var validation = contexteValideur.ValidationEnCours;
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            if (ligneFacture.CodeFacturation == null)
                return false;

            if (validation?.Regle?.CodesFacturation == null)
                return false;

            return validation.Regle.CodesFacturation.Any(sa =>
            {
                var dateEffective = new DateEffective() { DateDebut = sa.DateDebutEffectivite, DateFin = sa.DateFinEffectivite };
                var eligible = dateEffective.IsDateEligible(ligneFacture.DateService);
                eligible &= sa.Code == ligneFacture.CodeFacturation.Code && sa.SpecialiteMedicale.Equals(contexte.Facture.Professionnel.SpecialiteMedicale);
                return eligible;
            });
        }

        /// <summary>
        /// Returns every rule entry with the same code, which can be several, for example one per
        /// specialty or per effectivity period. A null code or a null list returns an empty list.
        /// </summary>
        protected virtual List<CodeFacturationValidation> CodesFacturationRegleEligibles(ContexteValideur contexteValideur, CodeFacturation codeFacturation)
        {
            var validation = contexteValideur.ValidationEnCours;

            if (codeFacturation == null)
                return new List<CodeFacturationValidation>();

            var codesFacturation = validation?.Regle?.CodesFacturation;

            if (codesFacturation == null)
                return new List<CodeFacturationValidation>();

            return codesFacturation.Where(cf => cf.Code == codeFacturation.Code).ToList();
        }

        /// <summary>
        /// Returns the line's context elements that match the validation's own list by Code, or, in
        /// exclusion mode, the ones that do not. Example: validation list {A}, line {A, B} gives
        /// {A} inclusive and {B} exclusive. A null or empty validation list yields nothing in
        /// either mode.
        /// </summary>
        protected virtual List<ElementContexte> ElementsContexteEligibles(ContexteValideur contexteValideur, FactureLigne ligneFacture)
        {
            var validation = contexteValideur.ValidationEnCours;
            var elementsContextes = new List<ElementContexte>();

            if (ligneFacture == null)
                return elementsContextes;

            if (ligneFacture.ElementsContextes == null)
                return elementsContextes;

            if (validation.ElementsContexte == null)
                return elementsContextes;

            if (validation.ElementsContexte.Count == 0)
                return elementsContextes;

            if (validation.ElementsContexte != null)
            {
                if (validation.IsElementContexteExclus)
                    elementsContextes.AddRange(ligneFacture.ElementsContextes.Where(vec => !validation.ElementsContexte.Any(ec => ec.Code == vec.Code)).ToList());
                else
                    elementsContextes.AddRange(ligneFacture.ElementsContextes.Where(vec => validation.ElementsContexte.Any(ec => ec.Code == vec.Code)));
            }

            return elementsContextes;
        }

        /// <summary>
        /// In LigneFactureVsElementContexteRegle mode, a line element is kept if the rule includes
        /// it or does not exclude it: rule {A included, B excluded} with line {A, B, C} keeps A and
        /// C. In the other mode, rule entries are returned instead. With a non-empty line, only
        /// exclusion entries whose code is absent from the line are kept: with line {C} the result
        /// is {B}, and with line {B} it is empty. With an empty line, every rule entry is kept. Any
        /// other mode returns nothing.
        /// </summary>
        protected virtual List<ElementContexte> ElementsContexteRegleEligibles(ContexteValideur contexteValideur, FactureLigne ligneFacture, ElementContexteComparaisonMode elementContexteComparaisonMode)
        {
            var validation = contexteValideur.ValidationEnCours;
            var elementsContextesEligibles = new List<ElementContexte>();

            if (ligneFacture == null)
                return elementsContextesEligibles;

            if (ligneFacture.ElementsContextes == null)
                return elementsContextesEligibles;

            var elementsContextes = validation?.Regle?.ElementsContexte;
            if (elementsContextes == null)
                return elementsContextesEligibles;

            if (elementsContextes.Count == 0)
                return elementsContextesEligibles;

            if (elementContexteComparaisonMode == ElementContexteComparaisonMode.LigneFactureVsElementContexteRegle)
            {
                elementsContextesEligibles.AddRange(ligneFacture.ElementsContextes.Where(ec => elementsContextes.Any(eci => eci.Code == ec.Code && !eci.IsExclus) || !elementsContextes.Any(ece => ece.Code == ec.Code && ece.IsExclus)));
            }
            else if (elementContexteComparaisonMode == ElementContexteComparaisonMode.ElementContexteRegleVsLigneFacture)
            {
                elementsContextesEligibles.AddRange(elementsContextes.Where(ec => !ligneFacture.ElementsContextes.Any(eci => !ec.IsExclus && eci.Code == ec.Code) && ligneFacture.ElementsContextes.All(ece => ec.IsExclus && !(ece.Code == ec.Code))));
            }

            return elementsContextesEligibles;
        }

        /// <summary>
        /// With no rule elements, the line is eligible. It is also eligible when the line has no
        /// elements and every rule entry is an exclusion; otherwise the result depends on the mode
        /// comparison. The line's ElementsContextes must not be null once the rule has elements.
        /// </summary>
        protected Boolean ElementContexteRegleEstEligible(ContexteValideur contexteValideur, FactureLigne ligneFacture, ElementContexteComparaisonMode elementContexteComparaisonMode)
        {
            var validation = contexteValideur.ValidationEnCours;

            if (validation?.Regle?.ElementsContexte == null)
                return true;

            if (validation.Regle.ElementsContexte.Count == 0)
                return true;

            if (ligneFacture.ElementsContextes.Count == 0 && validation.Regle.ElementsContexte.All(ec => ec.IsExclus))
                return true;

            if (AnyElementsContexteRegle(contexteValideur, ligneFacture, elementContexteComparaisonMode))
                return true;

            return false;
        }

        /// <summary>
        /// False for a professional who is not on mixed pay. For the general-practice agreement,
        /// the result is also false when the service date falls inside a mixed period; the bounds
        /// are inclusive and a missing bound is open. Any other mixed professional gets true.
        /// </summary>
        protected virtual Boolean FacturationMixteEstEligible(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            if (!contexte.ContexteRemunerationMixte.EstProfessionnelMixte)
                return false;

            var professionnel = contexte.Facture?.Professionnel;
            if (professionnel?.SpecialiteMedicale?.NumeroEntente == SpecialiteMedicale.CONST_NUMERO_ENTENTE_OMNIPRATICIEN)
            {
                if (contexte.ContexteRemunerationMixte.PeriodesMixtes.Any(pm => (!pm.DateDebut.HasValue || DateTime.Compare(pm.DateDebut.Value, ligneFacture.DateService.Value) <= 0) && (!pm.DateFin.HasValue || DateTime.Compare(pm.DateFin.Value, ligneFacture.DateService.Value) >= 0)))
                {
                    return false;
                }
            }

            return true;
        }

		/// <summary>
		/// With no allowed-days setting, every day passes. Otherwise the service date is classed as
		/// a holiday, a weekend day or a working day, and the matching flag must be exactly true. A
		/// holiday that falls on a weekend passes if either the holiday flag or the weekend flag is
		/// set.
		/// </summary>
		protected virtual Boolean JourneePermiseEstEligible(ContexteValidation contexte, ContexteValideur contexteValideur)
		{
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            var validation = contexteValideur.ValidationEnCours;
            var journeePermise = validation?.Regle?.JourneePermise;

			if (journeePermise == null)
				return true;
			
            // A holiday is found by equality on the full stored value, so the service date has to
            // equal the holiday entry exactly.
            var jourFerie =  contexte.JoursFeries.Any(jf => jf.Date == ligneFacture.DateService);
            var jourFinDeSemaine = ligneFacture.DateService.Value.DayOfWeek == DayOfWeek.Saturday || ligneFacture.DateService.Value.DayOfWeek == DayOfWeek.Sunday;
            var jourOuvrable = !jourFerie && !jourFinDeSemaine;

			if (jourFerie && journeePermise.Feriee == true) 
			{
				return true;
			} 
			else if (jourFinDeSemaine && journeePermise.FinDeSemaine == true) 
			{
				return true;
			} 
			else if (jourOuvrable && journeePermise.JourOuvrable == true) 
			{
				return true;
			}

			return false;
		}

        /// <summary>
        /// Applies the invoice-level filter first, then the line-level filter with each owning
        /// invoice passed in. The matching lines of all invoices are returned flattened into one
        /// list.
        /// </summary>
        protected virtual List<FactureLigne> LignesFactureTrouvees(FiltreFacture filtreFacture, IEnumerable<Facture> factures)
        {
            factures = factures.Where(f => filtreFacture.Filtrer(f));
            List<FactureLigne> lignesFacture = new List<FactureLigne>();
            foreach (var facture in factures)
            {
                lignesFacture.AddRange(facture.LignesFacture.Where(lf => filtreFacture.FiltreLigneFacture.Filtrer(lf, facture)));
            }

            return lignesFacture;
        }

        /// <summary>
        /// Wraps a single invoice so that the current invoice and the history go through the same
        /// search.
        /// </summary>
        protected virtual List<FactureLigne> LignesFactureTrouvees(FiltreFacture filtreFacture, Facture facture)
        {
            List<Facture> factures = new List<Facture> { facture };
            return LignesFactureTrouvees(filtreFacture, factures);
        }

        /// <summary>
        /// Counts the lines that LignesFactureTrouvees returns; it adds no filtering of its own.
        /// </summary>
        protected virtual Int32 NombreLignesFactureTrouvees(FiltreFacture filtreFacture, IEnumerable<Facture> factures)
        {
            var lignesFactureTrouvees = LignesFactureTrouvees(filtreFacture, factures);
            return lignesFactureTrouvees.Count;
        }

        protected virtual Int32 NombreLignesFactureTrouvees(FiltreFacture filtreFacture, Facture facture)
        {
            List<Facture> factures = new List<Facture> { facture };
            return NombreLignesFactureTrouvees(filtreFacture, factures);
        }

        /// <summary>
        /// With no professional or no service date, the result is false. With no registration
        /// record, the context flag EstConsidereInscrit decides. Otherwise the professional must be
        /// the family doctor, or the same group must be accepted and flagged. In addition, the
        /// service date must lie inside the coverage window, with inclusive bounds and missing
        /// bounds treated as open.
        /// </summary>
        protected virtual Boolean PatientEstInscrit(ContexteValidation contexte, ContexteValideur contexteValideur, Boolean memeGroupeMedecinFamilleEstAccepte = false)
        {
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            var professionnel = contexte?.Facture?.Professionnel;

            if (professionnel == null)
                return false;

            var medecinFacturationDateService = ligneFacture?.DateService;

            if (!medecinFacturationDateService.HasValue)
                return false;

            var inscription = contexte?.Facture?.Patient?.Inscription;

            if (inscription == null)
                return contexte.ContexteInscription.EstConsidereInscrit;

            var eligible = inscription.EstMedecinFamille(professionnel);
            // The same-group fallback applies only when the caller passes
            // memeGroupeMedecinFamilleEstAccepte; it still has to pass the date checks below.
            eligible |= memeGroupeMedecinFamilleEstAccepte && contexte.ContexteInscription.EstMemeGroupeMedecinFamille;            

            eligible = eligible && (!inscription.DatePriseEffetPriseCharge.HasValue || DateTime.Compare(inscription.DatePriseEffetPriseCharge.Value, medecinFacturationDateService.Value) <= 0);
            eligible = eligible && (!inscription.DateFinPriseCharge.HasValue || DateTime.Compare(inscription.DateFinPriseCharge.Value, medecinFacturationDateService.Value) >= 0);
        
            return eligible;
        }

        /// <summary>
        /// With no registration record, the context flag EstConsidereVulnerable decides; otherwise
        /// the registration judges vulnerability at the line's service date.
        /// </summary>
        protected virtual Boolean PatientEstVulnerable(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            var inscription = contexte?.Facture?.Patient?.Inscription;

            if (inscription == null)
                return contexte.ContexteInscription.EstConsidereVulnerable; 

            if (inscription.EstVulnerable(ligneFacture.DateService))
                return true;

            return false;
        }

        /// <summary>
        /// A rule without DateEffective applies on every date; otherwise the service date must lie
        /// within it.
        /// </summary>
        protected virtual Boolean RegleEstEligible(ContexteValideur contexteValideur, FactureLigne ligneFacture)
        {
            var validation = contexteValideur.ValidationEnCours;
            var dateEffective = validation?.Regle?.DateEffective;

            if (dateEffective == null)
                return true;

            if (validation.Regle.DateEffective.IsDateEligible(ligneFacture.DateService))
                return true;

            return false;
        }

        /// <summary>
        /// Combines the base date checks with a match on the line's code against the validation's
        /// own code list.
        /// </summary>
        protected virtual Boolean ValidationEstEligibleParCodeFacturation(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            if (!ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur))
                return false;

            if (!AnyCodesFacturation(contexteValideur, ligneFacture.CodeFacturation))
                return false;

            return true;
        }

        /// <summary>
        /// Combines the base date checks with at least one matching context element on the current
        /// line.
        /// </summary>
        protected virtual Boolean ValidationEstEligibleParElementsContexte(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var validation = contexteValideur.ValidationEnCours;
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            if (!ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur))
                return false;

            if (!AnyElementsContexte(contexteValideur, ligneFacture))
                return false;

            return true;
        }

        /// <summary>
        /// Both windows must accept the service date: the validation's own DateDebut to DateFin,
        /// then the rule's DateEffective when there is one.
        /// </summary>
        protected virtual Boolean ValidationEstEligibleParLigneFactureBase(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var validation = contexteValideur.ValidationEnCours;
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            var dateEffective = new DateEffective() { DateDebut = validation.DateDebut, DateFin = validation.DateFin };

            if (!dateEffective.IsDateEligible(ligneFacture.DateService))
                return false;

            if (!RegleEstEligible(contexteValideur, ligneFacture))
                return false;

            return true;
        }

        /// <summary>
        /// Uses the sector of the invoice's place of dispensation, not anything on the line; a
        /// missing sector makes the line ineligible.
        /// </summary>
        protected virtual Boolean ValidationEstEligibleParSecteurActivite(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            if (!ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur))
                return false;

            var secteurActivite = contexte?.Facture?.LieuDispensation?.SecteurActivite;

            if (!AnySecteursActivite(contexteValideur, secteurActivite))
                return false;

            return true;
        }

        /// <summary>
        /// Keeps the line elements that ElementsContextesACopier lists with the same code and the
        /// professional's specialty. Entries with a null specialty never match, and a professional
        /// with no specialty gets an empty list.
        /// </summary>
        protected virtual List<ElementContexte> SupplementElementsContextes(ContexteValidation contexte, FactureLigne ligneFacture)
        {
            var specialiteMedicale = contexte?.Facture?.Professionnel?.SpecialiteMedicale;
            if (specialiteMedicale == null)
                return new List<ElementContexte>();

            return ligneFacture.ElementsContextes.Where(lfec => contexte.ElementsContextesACopier.Any(ec => ec.Code == lfec.Code && ec.SpecialiteMedicale?.Equals(specialiteMedicale) == true)).ToList();
        }

        /// <summary>
        /// Unlike RegleEstEligible, a missing date window here makes the period ineligible. The age
        /// is computed at dateReference, not at the current date, and the period then decides
        /// whether that age is accepted.
        /// </summary>
        protected virtual Boolean PeriodeAgeEstEligible(PeriodeAge periodeAge, DateTime dateReference, DateTime dateNaissance)
        {
            if (periodeAge.DateEffective == null)
                return false;
            if (!periodeAge.DateEffective.IsDateEligible(dateReference))
                return false;

            Age age = AgeUtils.CalculerAge(dateNaissance, dateReference);

            return periodeAge.AgeEstEligible(age);
        }

        /// <summary>
        /// With no masks, the result is true. With masks, the invoice needs a place code, and an
        /// empty code gives false. An inclusion mask passes when applying it to the code gives its
        /// Valeur. The exclusion path needs every mask to be an exclusion and none to give its
        /// Valeur, so in a mixed set only the inclusion masks can make the result true. The rule
        /// must not be null, since validation.Regle is read directly.
        /// </summary>
        protected virtual Boolean MasquesEtablissementEligibles(ContexteValideur contexteValideur, Facture facture)
        {
            var validation = contexteValideur.ValidationEnCours;

            List<Masque> masques = validation.Regle.Masques;
            if (masques != null && masques.Any())
            {
                Boolean eligibleMasque = false;
                Boolean masqueExclusEligibleMasque = false;
                String lieuDispensationCode = facture?.LieuDispensation?.Code;
                if (!String.IsNullOrEmpty(lieuDispensationCode))
                {
                    eligibleMasque = masques.Any(m => !m.IsExclus && m.Appliquer(lieuDispensationCode) == m.Valeur);
                    masqueExclusEligibleMasque = masques.Any(m => m.IsExclus) && masques.All(m => m.IsExclus && m.Appliquer(lieuDispensationCode) != m.Valeur);
                }

                if (!eligibleMasque && !masqueExclusEligibleMasque)
                    return false;
            }

            return true;
        }
    }
}
