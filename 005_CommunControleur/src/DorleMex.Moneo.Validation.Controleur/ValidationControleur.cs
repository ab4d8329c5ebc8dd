/*
 * Forwards create, read, update, delete, search, publish and cancel calls for Validation entities
 * to the static Commun.DataSource.Route.Moneo route, and provides static helpers that reconcile
 * two sets of validations for one entente. Creer and Modifier normalize the entity before sending
 * it, in a fixed order. First ExtrairesCodesFromRegle merges codes from the Regle into the
 * validation's own lists, depending on Type, and sorts them. Then SupprimerDescription clears
 * descriptions. Finally GenererCodeHachage runs on the result. The Identifier* helpers compare
 * (Item1, Item2) pairs or single validations, mutate the Item2 or input instances in place, set
 * their Operation, and return only the instances that need a change.
 */
using DorleMex.Moneo.Commun.Controleur.Contexte;
using DorleMex.Moneo.Commun.Controleur.Interface;
using DorleMex.Moneo.Commun.DataSource.Requete;
using DorleMex.Moneo.Commun.DataSource.Route;
using DorleMex.Moneo.Commun.Event;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.OptionRecherche;
using DorleMex.Moneo.Commun.Model.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorleMex.Moneo.Validation.Controleur
{
    using Commun = global::DorleMex.Moneo.Commun;

    /// <summary>
    /// Représente un contrôleur de la classe Validation
    /// </summary>
    public class ValidationControleur : ICrud
    {
        /// <summary>
        /// No state is held; every call goes through the static route, so instances are
        /// interchangeable.
        /// </summary>
        public ValidationControleur()
        {
        }

        /// <summary>
        /// The parameters are ignored, because there are no fields to set up.
        /// </summary>
        public void Initialiser(params object[] parametres)
        {
        }

        /// <summary>
        /// Requires contexte.Entite to be a Validation; a null context or any other entity type
        /// throws ArgumentNullException named "contexte".
        /// </summary>
        public object Creer(ContexteCreer contexte)
        {
            if(contexte == null || (contexte.Entite as Commun.Model.Validation.Validation) == null)
            {
                throw new ArgumentNullException("contexte");
            }

            Commun.Model.Validation.Validation validation = contexte.Entite as Commun.Model.Validation.Validation;

            if (validation == null)
            {
                throw new ArgumentNullException("validation");
            }

            // The identifier is blanked before normalization and hashing, so a new record is
            // always requested; the real id is read back from the route's answer further down.
            validation.IdExterne = string.Empty;
            // The order matters: rule codes are merged and sorted first, descriptions are stripped
            // next, and the hash is generated last, so it is computed from the normalized lists
            // and not from the raw input.
            ExtrairesCodesFromRegle(validation);
            SupprimerDescription(validation);
            validation.CodeHachage = Commun.Model.Validation.Validation.GenererCodeHachage(validation);

            var postValidationRequete = new PostValidationRequete()
            {
                validation = validation
            };

            // The route's returned validation is the method result, and its IdExterne, Version and
            // Numero are copied onto the caller's entity, so the instance held by the context
            // matches the stored record.
            Commun.Model.Validation.Validation legacyValidation = Commun.DataSource.Route.Moneo.PostValidation(postValidationRequete);
            validation.IdExterne = legacyValidation.IdExterne;
            validation.Version = legacyValidation.Version;
            validation.Numero = legacyValidation.Numero;
            return legacyValidation;
        }

        /// <summary>
        /// Requires a non-null IdExterne; otherwise throws ArgumentNullException named "contexte".
        /// </summary>
        public object Lire(ContexteLire contexte)
        {
            if (contexte == null || contexte.IdExterne == null)
            {
                throw new ArgumentNullException("contexte");
            }

            var getValidationRequete = new GetValidationRequete()
            {
                IdExterne = contexte.IdExterne
            };
            // Either branch below returns this same object from the route, typed as object.
            var validation = Commun.DataSource.Route.Moneo.GetValidation(getValidationRequete);

           Commun.Model.Validation.Validation result = validation as Commun.Model.Validation.Validation;
           if (result == null)
           {
               return validation;
           }
           return result;
        }

        /// <summary>
        /// Applies the same normalization as Creer, but keeps IdExterne, so the put targets the
        /// existing record.
        /// </summary>
        public object Modifier(ContexteModifier contexte)
        {
            if (contexte == null || (contexte.Entite as Commun.Model.Validation.Validation) == null)
            {
                throw new ArgumentNullException("contexte");
            }
            Commun.Model.Validation.Validation validation = contexte.Entite as Commun.Model.Validation.Validation;

            if (validation == null)
            {
                throw new ArgumentNullException("validation");
            }

            ExtrairesCodesFromRegle(validation);
            SupprimerDescription(validation);
            validation.CodeHachage = Commun.Model.Validation.Validation.GenererCodeHachage(validation);

            // contexte.Entite is the same instance as validation, so the request carries the
            // merged, sorted, description-free lists and the new hash.
            var putValidationRequete = new PutValidationRequete()
            {
                validation = contexte.Entite as Commun.Model.Validation.Validation
            };

            var putValidation = Commun.DataSource.Route.Moneo.PutValidation(putValidationRequete);
            // Only Version is copied back from the route's answer; IdExterne and Numero stay as
            // the caller sent them.
            validation.Version = putValidation.Version;
            return putValidation;
        }

        public void Supprimer(ContexteSupprimer contexte)
        {
            // A null context or null IdExterne throws ArgumentNullException named "contexte";
            // nothing is returned, and any failure comes only as an exception from the route.
            if (contexte == null || contexte.IdExterne == null)
            {
                throw new ArgumentNullException("contexte");
            }
            var deleteValidationRequete = new DeleteValidationRequete()
            {
                IdExterne = contexte.IdExterne
            };
            Commun.DataSource.Route.Moneo.DeleteValidation(deleteValidationRequete);
        }

        public List<Commun.Model.Validation.Validation> Rechercher(OptionsRechercheValidation options)
        {
            // options is dereferenced without a null check, so a null argument raises
            // NullReferenceException. Each option maps one to one onto the request, except
            // Version, which is sent as its ToString text.
            var getValidationsRequete = new GetValidationsRequete
            {
                Type = options.Type,
                Numero = options.Numero,
                TexteRecherche = options.TexteRecherche,
                CodeFacturation = options.CodeFacturation,
                CodeElementContexte = options.CodeElementContexte,
                NumeroEntente = options.NumeroEntente,
                Version = options.Version.ToString(),
                Complet = options.Complet,
                ExpandCodesAbreges = options.ExpandCodesAbreges
            };
            var result = Commun.DataSource.Route.Moneo.GetValidations(getValidationsRequete);
            return result;
        }

        public object Publier(object sender, DoWorkEventArgs e, ActionEventArgs ev)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Calls PostPublier with no arguments and returns true once it returns; an exception
            // from the route propagates instead of producing false.
            Commun.DataSource.Route.Moneo.PostPublier();
            return true;
        }

        public void AnnulerProchaineVersion()
        {
            // Asks the route to cancel the upcoming version; there is no local state to reset.
            Commun.DataSource.Route.Moneo.PostAnnuler();
        }

        public static List<Commun.Model.Validation.Validation> IdentifierModificationCodeFacturation(List<Tuple<Commun.Model.Validation.Validation, Commun.Model.Validation.Validation>> match, int numeroEntente)
        {
            // Item1 of each pair is the source and Item2 the target. Only pairs whose billing
            // codes differ for numeroEntente are returned, with Item2 updated and marked modifier.
            // Each code needs a non-null SpecialiteMedicale.
            List<Commun.Model.Validation.Validation> result = new List<Commun.Model.Validation.Validation>();
            match.ForEach(m =>
            {
                // Null lists on both sides are replaced by empty lists in place, so the comparison
                // and the AddRange below never meet null.
                m.Item1.CodesFacturation = m.Item1.CodesFacturation ?? new List<CodeFacturationValidation>();
                m.Item2.CodesFacturation = m.Item2.CodesFacturation ?? new List<CodeFacturationValidation>();

                // The sorted code sequences are compared, so order does not matter but duplicates
                // do. For example, with entente 3, Item1 {B, A} against Item2 {A} gives [A,B] vs
                // [A], which differ, so Item2 is updated.
                if (!m.Item1.CodesFacturation.Where(c => c.SpecialiteMedicale.NumeroEntente == numeroEntente).Select(c => c.Code).OrderBy(c => c)
                    .SequenceEqual(m.Item2.CodesFacturation.Where(c => c.SpecialiteMedicale.NumeroEntente == numeroEntente).Select(c => c.Code).OrderBy(c => c)))
                {
                    // Only this entente's codes are removed before Item1's are added, so Item2's
                    // codes for other ententes survive. In the example Item2 ends with A and B for
                    // entente 3, plus whatever it held for entente 5.
                    m.Item2.CodesFacturation.RemoveAll(c => c.SpecialiteMedicale.NumeroEntente == numeroEntente);
                    m.Item2.CodesFacturation.AddRange(m.Item1.CodesFacturation.Where(c => c.SpecialiteMedicale.NumeroEntente == numeroEntente));
                    m.Item2.Operation = Commun.Model.Enumeration.OperationEnumeration.modifier;
                    result.Add(m.Item2);
                }
            });

            return result;
        }

        public static List<Commun.Model.Validation.Validation> IdentifierSuppressionCodeFacturation(List<Commun.Model.Validation.Validation> validationsMoneo, int numeroEntente)
        {
            // Decides, for validations that no longer match, whether to drop the whole validation
            // or only this entente's billing codes; inputs are mutated in place.
            List<Commun.Model.Validation.Validation> result = new List<Commun.Model.Validation.Validation>();
            validationsMoneo.ForEach(v =>
            {
                // A validation with no billing codes is skipped and never returned.
                if (v.CodesFacturation == null || !v.CodesFacturation.Any())
                {
                    return;
                }

                // Traitement particulier si multi entente
                if (v.CodesFacturation.Any(c => c.SpecialiteMedicale.NumeroEntente != numeroEntente))
                {
                    // Laisse la validation si contient autre entente
                    if (v.CodesFacturation.Any(c => c.SpecialiteMedicale.NumeroEntente == numeroEntente))
                    {
                        // Mixed case. For example, codes for ententes {3, 5} with numeroEntente 3
                        // lose the entente 3 codes, keep those for 5, and are marked modifier.
                        // Codes only for 5 hit neither branch and are not returned.
                        v.CodesFacturation.RemoveAll(c => c.SpecialiteMedicale.NumeroEntente == numeroEntente);
                        v.Operation = Commun.Model.Enumeration.OperationEnumeration.modifier;
                        result.Add(v);
                    }
                }
                else
                {
                    // Every code belongs to numeroEntente, so the whole validation is marked for
                    // deletion. Example: codes only for entente 3 with numeroEntente 3.
                    v.Operation = Commun.Model.Enumeration.OperationEnumeration.supprimer;
                    result.Add(v);
                }
            });

            return result;
        }

        public static List<Commun.Model.Validation.Validation> IdentifierModificationElementContexte(List<Tuple<Commun.Model.Validation.Validation, Commun.Model.Validation.Validation>> match, int numeroEntente)
        {
            // Same comparison and replacement as for billing codes, applied to ElementsContexte.
            // These lists are not defaulted here, so both items must have a non-null
            // ElementsContexte.
            List<Commun.Model.Validation.Validation> result = new List<Commun.Model.Validation.Validation>();
            match.ForEach(m =>
            {
                var elementCodes1 = m.Item1.ElementsContexte
                    .Where(c => c.SpecialiteMedicale.NumeroEntente == numeroEntente)
                    .Select(c => c.Code)
                    .OrderBy(c => c);
                var elementCodes2 = m.Item2.ElementsContexte
                    .Where(c => c.SpecialiteMedicale.NumeroEntente == numeroEntente)
                    .Select(c => c.Code)
                    .OrderBy(c => c);
                if (!elementCodes1.SequenceEqual(elementCodes2))
                {
                    // Other ententes' context elements in Item2 are kept; only this entente's
                    // entries are swapped for Item1's.
                    m.Item2.ElementsContexte.RemoveAll(c => c.SpecialiteMedicale.NumeroEntente == numeroEntente);
                    m.Item2.ElementsContexte.AddRange(m.Item1.ElementsContexte.Where(c => c.SpecialiteMedicale.NumeroEntente == numeroEntente));
                    m.Item2.Operation = Commun.Model.Enumeration.OperationEnumeration.modifier;
                    result.Add(m.Item2);
                }
            });

            return result;
        }

        public static List<Commun.Model.Validation.Validation> IdentifierSuppressionElementContexte(List<Commun.Model.Validation.Validation> validationsMoneo, int numeroEntente)
        {
            // Same decision as for billing codes, but without the empty-list skip. A validation
            // with an empty ElementsContexte has no element of another entente, so it reaches the
            // else branch and is marked supprimer. A null list throws.
            List<Commun.Model.Validation.Validation> result = new List<Commun.Model.Validation.Validation>();
            validationsMoneo.ForEach(v =>
            {
                // Traitement particulier si multi entente
                if (v.ElementsContexte.Any(c => c.SpecialiteMedicale.NumeroEntente != numeroEntente))
                {
                    // Laisse la validation si contient autre entente
                    if (v.ElementsContexte.Any(c => c.SpecialiteMedicale.NumeroEntente == numeroEntente))
                    {
                        v.ElementsContexte.RemoveAll(c => c.SpecialiteMedicale.NumeroEntente == numeroEntente);
                        v.Operation = Commun.Model.Enumeration.OperationEnumeration.modifier;
                        result.Add(v);
                    }
                }
                else
                {
                    v.Operation = Commun.Model.Enumeration.OperationEnumeration.supprimer;
                    result.Add(v);
                }
            });

            return result;
        }

        // Matching avec la cle d'unicite
        public static List<Commun.Model.Validation.Validation> IdentifierModificationSecteurActivite(
            List<Tuple<Commun.Model.Validation.Validation, Commun.Model.Validation.Validation>> match, int numeroEntente)
        {
            // Same pattern as billing codes, applied to SecteursActivite, with null lists on both
            // items defaulted to empty first.
            List<Commun.Model.Validation.Validation> result = new List<Commun.Model.Validation.Validation>();
            match.ForEach(m => {

                m.Item1.SecteursActivite = m.Item1.SecteursActivite ?? new List<SecteurActivite>();
                m.Item2.SecteursActivite = m.Item2.SecteursActivite ?? new List<SecteurActivite>();

                var secteurActiviteCodes1 = m.Item1.SecteursActivite
                    .Where(c => c.SpecialiteMedicale.NumeroEntente == numeroEntente)
                    .Select(c => c.Code)
                    .OrderBy(c => c);
                var secteurActiviteCodes2 = m.Item2.SecteursActivite
                    .Where(c => c.SpecialiteMedicale.NumeroEntente == numeroEntente)
                    .Select(c => c.Code)
                    .OrderBy(c => c);
                if (!secteurActiviteCodes1.SequenceEqual(secteurActiviteCodes2))
                {
                    // Remove-then-add limits the replacement to numeroEntente, leaving other
                    // ententes' sectors in Item2 intact.
                    m.Item2.SecteursActivite.RemoveAll(c => c.SpecialiteMedicale.NumeroEntente == numeroEntente);
                    m.Item2.SecteursActivite.AddRange(m.Item1.SecteursActivite.Where(c => c.SpecialiteMedicale.NumeroEntente == numeroEntente));
                    m.Item2.Operation = Commun.Model.Enumeration.OperationEnumeration.modifier;

                    result.Add(m.Item2);
                }
            });

            return result;
        }

        public static List<Commun.Model.Validation.Validation> IdentifierSuppressionSecteurActivite(
            List<Commun.Model.Validation.Validation> validationsMoneo, int numeroEntente)
        {
            // Mirrors the billing-code deletion logic: an empty or null SecteursActivite is
            // skipped, a mixed list loses this entente's sectors and is marked modifier, and a
            // list entirely in this entente marks the validation supprimer.
            List<Commun.Model.Validation.Validation> result = new List<Commun.Model.Validation.Validation>();
            validationsMoneo.ForEach(v =>
            {
                if (v.SecteursActivite == null || !v.SecteursActivite.Any())
                {
                    return;
                }

                // Traitement particulier si multi entente
                if (v.SecteursActivite.Any(c => c.SpecialiteMedicale.NumeroEntente != numeroEntente))
                {
                    // Laisse la validation si contient autre entente
                    if (v.SecteursActivite.Any(c => c.SpecialiteMedicale.NumeroEntente == numeroEntente))
                    {
                        v.SecteursActivite.RemoveAll(c => c.SpecialiteMedicale.NumeroEntente == numeroEntente);
                        v.Operation = Commun.Model.Enumeration.OperationEnumeration.modifier;
                        result.Add(v);
                    }
                }
                else
                {
                    v.Operation = Commun.Model.Enumeration.OperationEnumeration.supprimer;
                    result.Add(v);
                }
            });

            return result;
        }

        // Matching avec la cle d'unicite
        public static List<Commun.Model.Validation.Validation> IdentifierModificationLocalite(
            List<Tuple<Commun.Model.Validation.Validation, Commun.Model.Validation.Validation>> match)
        {
            // Localities carry no entente filter, so all codes are compared, and on any difference
            // Item2's whole list is replaced by Item1's entries. Example: Item1 {X, Y} against
            // Item2 {Y} gives Item2 = {X, Y}, marked modifier.
            List<Commun.Model.Validation.Validation> result = new List<Commun.Model.Validation.Validation>();
            match.ForEach(m => {
                // Null lists on either item are defaulted to empty in place before comparing.
                m.Item1.Localites = m.Item1.Localites ?? new List<Commun.Model.Localite>();
                m.Item2.Localites = m.Item2.Localites ?? new List<Commun.Model.Localite>();
                var localiteCodes1 = m.Item1.Localites.Select(c => c.Code).OrderBy(c => c);
                var localiteCodes2 = m.Item2.Localites.Select(c => c.Code).OrderBy(c => c);
                if (!localiteCodes1.SequenceEqual(localiteCodes2))
                {
                    m.Item2.Localites.Clear();
                    m.Item2.Localites.AddRange(m.Item1.Localites);
                    m.Item2.Operation = Commun.Model.Enumeration.OperationEnumeration.modifier;
                    result.Add(m.Item2);
                }
            });

            return result;
        }

        public static List<Commun.Model.Validation.Validation> IdentifierSuppressionLocalite(
            List<Commun.Model.Validation.Validation> validationsMoneo)
        {
            // With no entente to split on, every validation having at least one locality is marked
            // supprimer as a whole; those with none or null are skipped.
            List<Commun.Model.Validation.Validation> result = new List<Commun.Model.Validation.Validation>();
            validationsMoneo.ForEach(v =>
            {
                if (v.Localites == null || !v.Localites.Any())
                {
                    return;
                }
                
                v.Operation = Commun.Model.Enumeration.OperationEnumeration.supprimer;
                result.Add(v);
            });

            return result;
        }

        public static bool IsExtraireCodesFacturationFromRegle(Commun.Model.Validation.Validation validation)
        {
            // Returns false for the listed types, so their billing codes are not merged from the
            // Regle. Any other Type, including null, falls to default and returns true.
            switch(validation.Type)
            {
                case "dorlemexAutreCodeFacturationRequis":
                case "dorlemexCodeFacturationConflictuel":
                case "dorlemexPeriodeTemps":
                case "dorlemexPeriodeTempsCancer":
                case "dorlemexSupplementPeriodeAge":
                case "dorlemexSupplementPatientVulnerable":
                case "dorlemexSupplementPatientVulnerableCabinet":
                case "dorlemexSupplementPatientVulnerableEtablissement":
                case "dorlemexSupplementSuiviGrossesse":
                case "dorlemexSupplementPriseEnChargeGrossesse":
                case "dorlemexSupplementPlateauChirurgical":
                case "ramqCategorieEtabParSecteurActivite":
                case "dorlemexExamenPeriodiqueNouveauNe":
                case "dorlemexExamenPeriodiqueEnfant":
                case "dorlemexSupplementRole7":
                    return false;
                default:
                    return true;
            }
        }

        public static bool IsExtraireElementsContexteFromRegle(Commun.Model.Validation.Validation validation)
        {
            // Only this one type opts out of element-context extraction.
            switch (validation.Type)
            {
                case "ramqCategorieEtabParSecteurActivite":
                    return false;
                default:
                    return true;
            }
        }

        public static bool IsExtraireSecteursActiviteFromRegle(Commun.Model.Validation.Validation validation)
        {
            // The switch holds only a default case, so this always returns true.
            switch (validation.Type)
            {
                default:
                    return true;
            }
        }
        
        public static Commun.Model.Validation.Validation ExtraireCodesFacturationFromRegle(Commun.Model.Validation.Validation validation)
        {
            // Merges into validation.CodesFacturation, which must be non-null, the rule's codes
            // and then the code of each age period. A candidate is skipped when an entry with the
            // same Code already exists, whatever its entente. Example: existing [A], rule [A,B],
            // periods [B,C] gives [A,B,C].
            if (validation.Regle != null)
            {
                if(validation.Regle.CodesFacturation != null)
                {
                    validation.Regle.CodesFacturation.ForEach(p =>
                    {
                        // The check runs against the list as it grows, so a code repeated within
                        // the rule is added once.
                        if(!validation.CodesFacturation.Any(c => c.Code == p.Code))
                        {
                            validation.CodesFacturation.Add(p);
                        }
                    });
                }

                if(validation.Regle.PeriodesAgeParCode != null)
                {
                    validation.Regle.PeriodesAgeParCode.ForEach(p =>
                    {
                        // Each PeriodesAgeParCode entry must have a non-null CodeFacturation.
                        if (!validation.CodesFacturation.Any(c => c.Code == p.CodeFacturation.Code))
                        {
                            validation.CodesFacturation.Add(p.CodeFacturation);
                        }
                    });
                }
            }
            return validation;
        }

        public static Commun.Model.Validation.Validation ExtraireElementsContexteFromRegle(Commun.Model.Validation.Validation validation)
        {
            // Returns the validation unchanged; no element-context merge takes place even when the
            // type allows it.
            return validation;
        }

        public static Commun.Model.Validation.Validation ExtraireSecteursActiviteFromRegle(Commun.Model.Validation.Validation validation)
        {
            // Appends each rule sector whose Code is not already in validation.SecteursActivite,
            // which must be non-null; matching is by Code only.
            if (validation.Regle != null)
            {
                if (validation.Regle.SecteursActivite != null)
                {
                    validation.Regle.SecteursActivite.ForEach(sa =>
                    {
                        if (!validation.SecteursActivite.Any(s => s.Code == sa.Code))
                        {
                            validation.SecteursActivite.Add(sa);
                        }
                    });
                }
            }
            return validation;
        }

        public static Commun.Model.Validation.Validation TrierValidation(Commun.Model.Validation.Validation validation)
        {
            // Sorts in place by entente number, then code. Example: (5,A), (3,B), (3,A) becomes
            // (3,A), (3,B), (5,A). The four top-level lists must be non-null, and a null
            // NumeroEntente makes .Value throw InvalidOperationException.
            if (validation.CodesFacturation.Any())
            {
                validation.CodesFacturation.Sort((a, b) =>
                {

                    int compare = a.SpecialiteMedicale.NumeroEntente.Value.CompareTo(b.SpecialiteMedicale.NumeroEntente.Value);
                    
                    return compare != 0 ? compare : a.Code.CompareTo(b.Code);
                });
            }

            if (validation.ElementsContexte.Any())
            {
                validation.ElementsContexte.Sort((a, b) =>
                {

                    int compare = a.SpecialiteMedicale.NumeroEntente.Value.CompareTo(b.SpecialiteMedicale.NumeroEntente.Value);

                    return compare != 0 ? compare : a.Code.CompareTo(b.Code);
                });
            }

            if (validation.SecteursActivite.Any())
            {
                validation.SecteursActivite.Sort((a, b) => {

                    int compare = a.SpecialiteMedicale.NumeroEntente.Value.CompareTo(b.SpecialiteMedicale.NumeroEntente.Value);
                    return compare != 0 ? compare : a.Code.CompareTo(b.Code);
                });
            }

            // Localities are ordered by code alone, as they carry no entente.
            if (validation.Localites.Any())
            {
                validation.Localites.Sort((a, b) => a.Code.CompareTo(b.Code));
            }

            // Each Regle list is null-checked separately, so a rule may hold any subset of them.
            if (validation.Regle != null)
            {
                if (validation.Regle.CodesFacturation != null && validation.Regle.CodesFacturation.Any())
                {
                    validation.Regle.CodesFacturation.Sort((a, b) =>
                    {

                        int compare = a.SpecialiteMedicale.NumeroEntente.Value.CompareTo(b.SpecialiteMedicale.NumeroEntente.Value);
                        return compare != 0 ? compare : a.Code.CompareTo(b.Code);
                    });
                }
                if (validation.Regle.CodesFacturationRestrictif != null && validation.Regle.CodesFacturationRestrictif.Any())
                {
                    validation.Regle.CodesFacturationRestrictif.Sort((a, b) =>
                    {

                        int compare = a.SpecialiteMedicale.NumeroEntente.Value.CompareTo(b.SpecialiteMedicale.NumeroEntente.Value);
                        return compare != 0 ? compare : a.Code.CompareTo(b.Code);
                    });
                }
                if (validation.Regle.PeriodesAgeParCode != null && validation.Regle.PeriodesAgeParCode.Any())
                {
                    validation.Regle.PeriodesAgeParCode.Sort((a, b) =>
                    {
                        return a.CodeFacturation.SpecialiteMedicale.NumeroEntente.Value.CompareTo(b.CodeFacturation.SpecialiteMedicale.NumeroEntente.Value);
                    });
                    // This comparison sets the final order of the age periods: entente, then
                    // billing code.
                    validation.Regle.PeriodesAgeParCode.Sort((a, b) =>
                    {
                        int compare = a.CodeFacturation.SpecialiteMedicale.NumeroEntente.Value.CompareTo(b.CodeFacturation.SpecialiteMedicale.NumeroEntente.Value);
                        return compare != 0 ? compare : a.CodeFacturation.Code.CompareTo(b.CodeFacturation.Code);
                    });
                }
                if (validation.Regle.SpecialitesMedicale != null && validation.Regle.SpecialitesMedicale.Any())
                {
                    // Specialties are ordered by entente only; List.Sort is unstable, so
                    // specialties sharing an entente may end in any relative order.
                    validation.Regle.SpecialitesMedicale.Sort((a, b) =>
                    {
                        return a.NumeroEntente.Value.CompareTo(b.NumeroEntente.Value);
                    });
                }

                if (validation.Regle.SecteursActivite != null && validation.Regle.SecteursActivite.Any())
                {
                    // Rule sectors are ordered by code only, unlike the validation's own sectors.
                    validation.Regle.SecteursActivite.Sort((a, b) =>
                    {
                        return a.Code.CompareTo(b.Code);
                    });
                }

                if (validation.Regle.Suggestion != null && validation.Regle.Suggestion.CodesFacturation != null && validation.Regle.Suggestion.CodesFacturation.Any())
                {
                    validation.Regle.Suggestion.CodesFacturation.Sort((a, b) =>
                    {
                        return a.SpecialiteMedicale.NumeroEntente.Value.CompareTo(b.SpecialiteMedicale.NumeroEntente.Value);
                    });
                    // This comparison sets the final order of the suggested codes: entente, then
                    // code.
                    validation.Regle.Suggestion.CodesFacturation.Sort((a, b) =>
                    {
                        int compare = a.SpecialiteMedicale.NumeroEntente.Value.CompareTo(b.SpecialiteMedicale.NumeroEntente.Value);
                        return compare != 0 ? compare : a.Code.CompareTo(b.Code);
                    });
                }
            }

            return validation;
        }

        public static void ExtrairesCodesFromRegle(Commun.Model.Validation.Validation validation)
        {
            // Each merge is gated by its Type predicate, and all of them mutate the same instance
            // in place.
            if (IsExtraireCodesFacturationFromRegle(validation))
            {
                validation = ExtraireCodesFacturationFromRegle(validation);
            }
            
            if (IsExtraireElementsContexteFromRegle(validation))
            {
                validation = ExtraireElementsContexteFromRegle(validation);
            }

            if (IsExtraireSecteursActiviteFromRegle(validation))
            {
                validation = ExtraireSecteursActiviteFromRegle(validation);
            }

            // Sorting runs after every merge, so entries appended from the Regle land in entente
            // and code order before descriptions are stripped and the hash is computed.
            validation = TrierValidation(validation);
        }

        /// <summary>
        /// Supprime les description car il n'est pas possible d'utility la clé d'unicité car le nom peut changé et même ça, pas possible puisque ça change à chaque entente
        /// </summary>
        /// <param name="validation"></param>
        public static void SupprimerDescription(Commun.Model.Validation.Validation validation)
        {
            // A null validation returns without effect.
            if (validation == null)
            {
                return;
            }
            // The four top-level lists must be non-null. Under Regle, ElementsContexte,
            // SpecialitesMedicale, ElementsMesurable and each Suggestion list must also be
            // non-null whenever their parent exists.
            validation.CodesFacturation.ForEach(c => c.Description = null);
            validation?.ElementsContexte.ForEach(c => c.Description = null);
            validation?.SecteursActivite.ForEach(s => s.Description = null);
            validation?.Localites.ForEach(l => l.Description = null);
            validation.Regle?.ElementsContexte.ForEach(c => c.Description = null);
            // Null roles are skipped, but each non-null role must carry a non-null
            // SpecialitesMedicale.
            validation.Regle?.RolesProfessionnel?.ForEach(r => {
                r?.SpecialitesMedicale.ForEach(s => s.Description = null);
            });
            validation.Regle?.CodesFacturation?.ForEach(c => c.Description = null);
            validation.Regle?.CodesFacturationRestrictif?.ForEach(c => c.Description = null);
            validation.Regle?.SecteursActivite?.ForEach(s => s.Description = null);
            validation.Regle?.Suggestion?.CodesFacturation.ForEach(c => c.Description = null);
            validation.Regle?.Suggestion?.ElementsContexte.ForEach(c => c.Description = null);
            validation.Regle?.SpecialitesMedicale.ForEach(s => s.Description = null);
            validation.Regle?.ElementsMesurable.ForEach(e => e.Description = null);
            // Null groups and null code lists inside groups are skipped.
            validation.Regle?.GroupesCodeFacturation?.ForEach(g => {
                g?.CodesFacturation?.ForEach(c => c.Description = null);
            });
        }
    }
}
