/*
 * Runs one validation pass over a ContexteValidation: it gathers the rules that apply to the
 * invoice, drops excluded and ineligible ones, and stops early if the context's history level is
 * too low. Otherwise it copies reference lists from the cache into the context and runs each
 * validator in list order. Initialiser must run before Executer or IsValidationExclusionPermise,
 * because both read the cache controller and the validators set there. The exclusion list belongs
 * to the instance and persists between Executer calls until the Remove members clear it. The
 * patientNam coverage path does not use that list.
 */
using DorleMex.Moneo.Commun.Controleur.Interface;
using DorleMex.Moneo.Commun.Controleur.Resultat;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Valideur;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Valideur;
using DorleMex.Moneo.Validation.Commun.Valideur.Ramq;
using System.Collections.Generic;
using System.Linq;
using ElementContexte = DorleMex.Moneo.Commun.Model.ElementContexte;

namespace DorleMex.Moneo.Validation.Engin
{
    using Commun = global::DorleMex.Moneo.Commun;

    public class EnginValidation : ICommand
    {
        /// <summary>
        /// Null until Initialiser assigns it.
        /// </summary>
        private ICacheControleur _cacheControleur;
        /// <summary>
        /// Built by ValideurFactory in Initialiser; Executer runs the validators in this list's
        /// order.
        /// </summary>
        private List<ValideurBase> _valideurs;
        /// <summary>
        /// Exclusions are matched by Numero; Add does no duplicate check, so the same number can
        /// appear more than once.
        /// </summary>
        private List<ValidationExclue> _validationExclues;

        public EnginValidation()
        {
            // Created here rather than in Initialiser, so exclusions can be added before the cache
            // is set.
            this._validationExclues = new List<ValidationExclue>();
        }

        public void AddValidationExclues(ValidationExclue validationExclue)
            => this._validationExclues.Add(validationExclue);
        public bool FindValidationExclueParNumero(string numero)
            => this._validationExclues.Exists(ve => ve.Numero == numero);
        public bool IsValidationExclusionPermise(string numero)
        {
            // Needs Initialiser to have run, since it reads the cache controller.
            var v = _cacheControleur.GetValidationParNumero(numero);

            // When the validation has no Regle, exclusion counts as permitted.
            return v.Regle?.ExclusionPermise ?? true;
        }
        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside 0..Count-1.
        /// </summary>
        public ValidationExclue GetValidationExclueByIndex(int index)
            => this._validationExclues[index];

        public void Initialiser(ICacheControleur cacheControleur)
        {
            // Each call builds a new validator list, replacing any earlier one.
            this._valideurs = ValideurFactory.Creer();
            this._cacheControleur = cacheControleur;
        }
        public ResultatCommand Executer(params object[] parametres)
        {
            // The first parameter must be a ContexteValidation; any other type gives null here.
            var contexteValidation = parametres[0] as ContexteValidation;

            // Cleared first so that violations from an earlier run on the same context do not
            // carry over.
            contexteValidation.ReglesEnfreintes.Clear();

            List<Commun.Model.Validation.Validation> validations = new List<Commun.Model.Validation.Validation>();

            // For patientNam coverage, only the base rules of type dorlemexNamValide are used, and
            // the exclusion, eligibility and history steps are all skipped.
            if (contexteValidation.Portee.Couverture == ValidationCouvertureEnumeration.patientNam)
            {
                validations = this._cacheControleur.ListValidationBase().Where(v => v.Type == "dorlemexNamValide").ToList();
            }
            else
            {
                validations = this.ObtenirValidationsApplicables(contexteValidation);
                // Exclusions are removed before the eligibility check, so an excluded rule never
                // reaches ValidationEstEligible.
                validations = this.FiltrerValidationExclues(validations);
                // A rule is kept if at least one validator reports it eligible.
                validations = this.FiltrerValidationNonEligible(contexteValidation, validations);


                // Guards Max, which throws on an empty sequence.
                if (validations.Any())
                {
                    // The highest level wins. For example, with rule levels 1, 3 and 2 the
                    // required level is 3; a context at level 2 stops here.
                    var historiqueRequis = validations.Max(v => v.NiveauHistorique);
                    var nivHistorique = contexteValidation.NiveauHistorique;

                    if (nivHistorique < historiqueRequis)
                    {
                        // Returns without running any validator and without replacing Validations,
                        // so the caller reads the needed level from Portee.
                        contexteValidation.Portee.NiveauHistoriqueRequis = historiqueRequis;
                        return new ResultatCommandValidation(contexteValidation);
                    }
                }
            }

            contexteValidation.Validations.Clear();
            contexteValidation.Validations.AddRange(validations);
            // These cache lists are copied into the context so validators can read them without
            // the cache.
            contexteValidation.GroupesCodeFacturation = this._cacheControleur.ListGroupeCodeFacturation().ToList();
            contexteValidation.CodesFacturationVulnerabilite = this._cacheControleur.ListCodesFacturationVulnerabilite().ToList();
            contexteValidation.ElementsContextesACopier = this._cacheControleur.ListElementsContextesACopier().ToList();

            foreach (ValideurBase valideur in this._valideurs)
            {
                // A failing validator ends the pass unless SansArret is set. For example, with
                // validators A, B and C where B fails, C runs only when SansArret is true.
                if (!valideur.Valider(contexteValidation) && !contexteValidation.Portee.SansArret)
                {
                    break;
                }
            }
            return new ResultatCommandValidation(contexteValidation);
        }
        private List<Commun.Model.Validation.Validation> FiltrerValidationExclues(List<Commun.Model.Validation.Validation> validations)
        {
            // Drops every rule whose Numero matches any exclusion, whether temporary or not.
            return validations.Where(v => !this._validationExclues.Any(ve => ve.Numero == v.Numero)).ToList();
        }


        private List<Commun.Model.Validation.Validation> FiltrerValidationNonEligible(ContexteValidation contexteValidation, List<Commun.Model.Validation.Validation> validations)
        {
            return validations.Where(v => this._valideurs.Any(valideur => valideur.ValidationEstEligible(contexteValidation, v))).ToList();
        }
        private List<Commun.Model.Validation.Validation> ObtenirValidationsApplicables(ContexteValidation contexteValidation)
        {
            // Rules are appended from several sources without de-duplication, so one rule can
            // appear more than once.
            var validationsApplicables = new List<Commun.Model.Validation.Validation>();

            validationsApplicables.AddRange(this._cacheControleur.ListValidationBase());

            IList<CodeFacturation> codesFacturation = new List<CodeFacturation>();
            IList<ElementContexte> elementsContextes = new List<ElementContexte>();
            IList<SecteurActivite> secteurActivites = new List<SecteurActivite>();
            IList<string> lieuxReference = new List<string>();
            // Loaded once and reused for every billing code and context element below.
            var validationsExclus = this._cacheControleur.ListValidationExclusive().ToList(); 

            var lignesFacture = contexteValidation?.Facture?.LignesFacture;

            if (lignesFacture != null)
            {

                // Lines with no billing code or a null Code are skipped; repeated codes across
                // lines are kept.
                codesFacturation = lignesFacture
                    .Where(lf => lf.CodeFacturation?.Code != null)
                    .Select(lf => lf.CodeFacturation)
                    .ToList();

                elementsContextes = lignesFacture
                    .Where(lf => lf.ElementsContextes != null)
                    .SelectMany(lf => lf.ElementsContextes)
                    .Where(ec => ec != null && ec.Code != 0)
                    .ToList();

                secteurActivites = lignesFacture
                    .Where(lf => !string.IsNullOrEmpty(lf.LieuReference?.SecteurActivite?.Code))
                    .Select(lf => lf.LieuReference.SecteurActivite)
                    .ToList();

                lieuxReference = lignesFacture
                    .Where(lf => !string.IsNullOrEmpty(lf.LieuReference?.Code))
                    .Select(lf => lf.LieuReference.Code)
                    .ToList();
            }

            // The dispensation location is added so that its location rules apply along with those
            // of each line's reference location.
            if (!string.IsNullOrEmpty(contexteValidation?.Facture?.LieuDispensation?.Code)) lieuxReference.Add(contexteValidation?.Facture?.LieuDispensation?.Code);

            foreach (string lieu in lieuxReference)
            {

                var validationsParLieu = this._cacheControleur.ListValidationParLocalite(lieu);

                // A null result from the cache is ignored.
                if (validationsParLieu != null) validationsApplicables.AddRange(validationsParLieu);
            }

            SpecialiteMedicale specialiteMedicale = contexteValidation?.Facture?.Professionnel?.SpecialiteMedicale;

            // Without a specialty, only the base and location rules are returned, and the code,
            // element and sector steps all do nothing, including the dispensation sector.
            if (specialiteMedicale == null)
                return validationsApplicables;


            // One cache call covers all distinct codes; each invoice line's code is then matched
            // against that result below.
            IReadOnlyCollection<Commun.Model.Validation.Validation> validationsParCode = this._cacheControleur.ListValidationParCodeFacturation(
                codesFacturation
                    .Select(cf => cf.Code)
                    .Distinct()
                    .ToList());


            foreach (CodeFacturation item in codesFacturation)
            {
                // Keeps only rules listing this exact code with the professional's specialty.
                var validationsParCodeFacturation = validationsParCode
                    .Where(v => v.CodesFacturation.Any(cf => cf.Code == item.Code && cf.SpecialiteMedicale?.Equals(specialiteMedicale) == true))
                    .ToList();

                validationsApplicables.AddRange(validationsParCodeFacturation);

                // When no matching date-effective rule exists for this code, one is created for
                // it.
                if (!validationsParCodeFacturation.Any(v => v.Type == "ramqDateEffectiveCodeFacturation"))
                {
                    // This item is the same object held by the invoice line, so the specialty is
                    // also set on the invoice's billing code.
                    item.SpecialiteMedicale = specialiteMedicale;
                    var validation = RamqDateEffectiveCodeFacturationValideur.Creer(item);

                    validationsApplicables.Add(validation);
                }


                var validationsExclusivesParCode = validationsExclus;

                if (validationsExclusivesParCode != null)
                {
                    // Rules flagged IsCodeFacturationExclus apply to every code except those they
                    // list with this specialty. They are added once per line, so two lines whose
                    // codes the rule does not list add it twice.
                    validationsExclusivesParCode = validationsExclusivesParCode
                        .Where(ve => ve.IsCodeFacturationExclus && !ve.CodesFacturation.Any(cf => cf.Code == item.Code && cf.SpecialiteMedicale?.Equals(specialiteMedicale) == true))
                        .ToList();

                    validationsApplicables.AddRange(validationsExclusivesParCode);
                }
            }




            // One cache call for all element codes; the list is not de-duplicated, so repeated
            // codes are also sent.
            IReadOnlyCollection<Commun.Model.Validation.Validation> validationsParElement = this._cacheControleur.ListValidationParElementContexte(elementsContextes.Select(ec => ec.Code).ToList());


            foreach (ElementContexte item in elementsContextes)
            {
                // Keeps only rules listing this element code with the professional's specialty.
                var validationsParElementContexte = validationsParElement
                    .Where(v => v.ElementsContexte.Any(ec => ec.Code == item.Code && ec.SpecialiteMedicale?.Equals(specialiteMedicale) == true))
                    .ToList();

                validationsApplicables.AddRange(validationsParElementContexte);

                var validationsExclusivesParCode = validationsExclus;

                if (validationsExclusivesParCode != null)
                {
                    // Same inverted rule as for billing codes, using IsElementContexteExclus and
                    // the rule's context elements.
                    validationsExclusivesParCode = validationsExclusivesParCode
                        .Where(ve => ve.IsElementContexteExclus && !ve.ElementsContexte.Any(ec => ec.Code == item.Code && ec.SpecialiteMedicale?.Equals(specialiteMedicale) == true))
                        .ToList();

                    validationsApplicables.AddRange(validationsExclusivesParCode);
                }
            }

            SecteurActivite secteurActivite = contexteValidation?.Facture?.LieuDispensation?.SecteurActivite;

            if (secteurActivite != null)
            {
                // The dispensation sector is added to the sectors taken from each line's reference
                // location.
                secteurActivites.Add(secteurActivite);
            }


            foreach (SecteurActivite item in secteurActivites)
            {
                var secteurValidations = this._cacheControleur.ListValidationParSecteurActivite(item.Code);

                if (secteurValidations != null)
                {
                    // Keeps only rules listing this sector code with the professional's specialty;
                    // a null result from the cache is skipped.
                    secteurValidations = secteurValidations
                        .Where(v => v.SecteursActivite.Any(sa => sa.Code == item.Code && sa.SpecialiteMedicale?.Equals(specialiteMedicale) == true))
                        .ToList();

                    validationsApplicables.AddRange(secteurValidations);
                }
            }




            return validationsApplicables;
        }
        public void RemoveValidationExclueParNumero(string numero)
            => this._validationExclues.RemoveAll(ve => ve.Numero == numero);
        /// <summary>
        /// Keeps only temporary exclusions and removes all the others.
        /// </summary>
        public void RemoveAllValidationExcluesPersistante()
            => this._validationExclues.RemoveAll(ve => ve.IsTemporaire == false);
        public int ValidationExcluesCount()
            => this._validationExclues.Count;
    }
}
