using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Checks that a billing code on a line does not exceed the number of services its rule allows
    /// within a time period, across the current invoice and the history. Subclasses switch on the
    /// extra place, role and other-person filters through the three virtual flags.
    /// </summary>
    public class DorlemexPeriodeTempsValideur : ValideurBase
    {
        #region Proprietes

        protected virtual bool FiltrerLieuDispensation
        {
            get
            {
                return false;
            }
        }

        protected virtual bool FiltrerRole
        {
            get
            {
                return false;
            }
        }

        protected virtual bool FiltrerPersonneAutreQuePatient
        {
            get
            {
                return false;
            }
        }

        protected override string ValidationType
        {
            get
            {
                return "dorlemexPeriodeTemps";
            }
        }

        #endregion

        #region Methodes

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Pas de validation
            // Toute la logique de validation doit se faire par ligne de facture pour pouvoir spécifier le client
            // non-conforme dans la portee de validation
            return true;
        }

        /// <summary>
        /// Runs the period check and, only when it fails, fills the message, description, property,
        /// suggestion and optional confirmation text of the validator context.
        /// </summary>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;
            DorleMex.Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;

            string messageLigneFactureConflit = string.Empty;

            if (ValiderRegleParLignesFactureParPeriodeTemps(contexte, ligneFacture, validation, out messageLigneFactureConflit))
            {
                return true;
            }
            #region Retour validation non conforme
            else
            {
                // A rule-specific resource message replaces the default one entirely, and the
                // conflict detail is then not appended.
                if (!string.IsNullOrEmpty(validation?.Regle?.MessageResourceName))
                {
                    contexteValideur.Message = Properties.Resources.ResourceManager.GetString(validation.Regle.MessageResourceName);
                }
                else
                {
                    // Regle and its period are non-null here, since a missing period makes the
                    // check return true.
                    contexteValideur.Message = string.Format(Properties.Resources.DorlemexPeriodeTempsValideurMessage, CodeFacturation.CodeToString(ligneFacture.CodeFacturation), validation.Regle.PeriodeTemps.ToString());
                    if (!string.IsNullOrEmpty(messageLigneFactureConflit))
                    {
                        contexteValideur.Message += Environment.NewLine + Environment.NewLine + messageLigneFactureConflit;
                    }
                }

                contexteValideur.Description = Properties.Resources.DorlemexPeriodeTempsValideurDescription;
                contexteValideur.Propriete = ValidationPropriete.Value(Model.Enumeration.ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture, null);
                // Regle.Suggestion and both of its lists must be set. ToList copies them, so the
                // rule's own lists are not touched.
                contexteValideur.Suggestion = new Suggestion
                {
                    TypeSuggestion = "suggestionRemplacement",
                    CodesFacturation = validation.Regle.Suggestion.CodesFacturation.ToList(),
                    ElementsContexte = validation.Regle.Suggestion.ElementsContexte.ToList()
                };

                // Configuration du texte de confirmation
                if (contexteValideur.Suggestion.ElementsContexte.Count > 0 &&
                    contexteValideur.Suggestion.ElementsContexte.All(ec => ec.Code == Moneo.Commun.Model.ElementContexte.CONST_ELEMENT_CONTEXTE_SEJOUR_DIFFERENT))
                {
                    // Reached only when there is at least one suggested context element and all of
                    // them share this code. Mixed or empty lists set no confirmation text.
                    contexteValideur.TexteConfirmation = Properties.Resources.DorlemexPeriodeTempsValideurSejourDifferentTexteConfirmation;
                }
                else if (contexteValideur.Suggestion.ElementsContexte.Count > 0 &&
                    contexteValideur.Suggestion.ElementsContexte.All(ec => ec.Code == Moneo.Commun.Model.ElementContexte.CONST_ELEMENT_CONTEXTE_AUTRE_ETUDE_MORPHOLOGIE))
                {
                    contexteValideur.TexteConfirmation = Properties.Resources.DorlemexPeriodeTempsValideurAutreEtudeMorphologiqueConfirmation;
                }
                return false;
            }
            #endregion
        }

        #endregion

        #region Fonctions auxiliaires

        /// <summary>
        /// Returns true when the line is conforming. On false, the out message names the newest
        /// conflicting line and its date, plus the diagnostic of its invoice when one is found.
        /// </summary>
        protected bool ValiderRegleParLignesFactureParPeriodeTemps(ContexteValidation contexte,
            FactureLigne ligneFacture,
            DorleMex.Moneo.Commun.Model.Validation.Validation validation,
            out string messageLigneFactureConflit)
        {
            // Set first so every early return leaves an empty conflict message.
            messageLigneFactureConflit = string.Empty;

            // Validation des paramètres
            PeriodeTemps periodeTempsRegle = validation?.Regle?.PeriodeTemps;
            int? numEntente = contexte?.Facture?.Professionnel?.SpecialiteMedicale?.NumeroEntente;
            DateTime? dateService = ligneFacture?.DateService;

            // A missing agreement number, period or service date makes the line conforming, as do
            // missing billing codes below, so an incomplete rule never blocks.
            if (numEntente == null || periodeTempsRegle == null || dateService == null)
            {
                return true;
            }

            List<CodeFacturationValidation> codesValidation = validation?.Regle?.CodesFacturation;
            if (codesValidation == null || codesValidation.Any() == false)
            {
                return true;
            }

            if (FiltrerPersonneAutreQuePatient &&
                contexte.Facture.PersonnesAutreQuePatient.Count == 0)
            {
                return true;
            }

            // An empty list instead of null lets both filters add the context elements
            // unconditionally. Unlike the count, the search therefore always requires them.
            List<Moneo.Commun.Model.Validation.ElementContexte> elementsContexte =
                validation?.Regle?.ElementsContexte?.ToList() ?? new List<Moneo.Commun.Model.Validation.ElementContexte>();

            FiltreFacture filtreLigneFacture = new FiltreFacture
            {
                MasquesEtablissement = validation?.Regle?.Masques?.ToList()
            };
            filtreLigneFacture.FiltreLigneFacture.ElementsContexte.AddRange(elementsContexte);
            filtreLigneFacture.FiltreLigneFacture.IdClient = ligneFacture.IdClient;

            // Counts lines in the current invoice that match the rule's context elements and masks
            // together with the current line's IdClient. Zero makes the line conforming below.
            int nombreLignesTrouvees = NombreLignesFactureTrouvees(filtreLigneFacture, contexte.Facture);

            // Il n'y a pas de lignes de facture identiques, le cas conforme est donc par défaut
            if (nombreLignesTrouvees == 0)
            {
                return true;
            }

            DateTime dateDebut = periodeTempsRegle.SoustraireTemps(dateService.Value, numEntente.Value);
            DateTime dateFin = periodeTempsRegle.AdditionnerTemps(dateService.Value, numEntente.Value);

            // Une dérogation pour la période de temps existe seulement où le maximum de services > 1 pour
            // une unité de temps du type: année, mois, semaine, jour, acte. Pour une unité de temps exercice,
            // la période commence au 1er avril, se termine le 31 mars, on applique directement la règle proposée
            // par le Conseil.
            bool accepterDeroga = false;

            // With any other unit, or a maximum of 1, the window loop is skipped, and Maximum
            // lines anywhere in the search range are then a conflict.
            if (periodeTempsRegle.Maximum > 1)
            {
                accepterDeroga = periodeTempsRegle.Unite == DureeUniteEnumeration.Annee;
                accepterDeroga |= periodeTempsRegle.Unite == DureeUniteEnumeration.Mois;
                accepterDeroga |= periodeTempsRegle.Unite == DureeUniteEnumeration.Semaine;
                accepterDeroga |= periodeTempsRegle.Unite == DureeUniteEnumeration.Jour;
                accepterDeroga |= periodeTempsRegle.Unite == DureeUniteEnumeration.Acte;
            }

            // Préparation du filtre sur l'ensemble des factures
            FiltreFacture filtreFacture = new FiltreFacture();
            // This fresh filter replaces the one used only for the count, so masks and context
            // elements are set again here.
            filtreFacture.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);

            if (FiltrerLieuDispensation && contexte.Facture.LieuDispensation != null)
            {
                filtreFacture.FiltreLieuDispensation.Code = contexte.Facture.LieuDispensation.Code;
            }

            filtreFacture.MasquesEtablissement = validation?.Regle?.Masques?.ToList();

            if (FiltrerPersonneAutreQuePatient)
            {
                filtreFacture.FiltrePersonneAutreQuePatientNumeroIdentification =
                    contexte.Facture.PersonnesAutreQuePatient.FirstOrDefault()?.NumeroIdentification;
            }

            // The current line, and the lines excluded in the scope for this validation number,
            // never count toward the maximum.
            filtreFacture.FiltreLigneFacture.IdClientExclus.Add(ligneFacture.IdClient);
            filtreFacture.FiltreLigneFacture.IdClientExclus.AddRange(
                contexte.Portee.ValidationsExclues
                    .Where(ve => ve.Numero == validation.Numero)
                    .Select(ve => ve.IdClientFactureLigne));
            filtreFacture.FiltreLigneFacture.CodesFacturation.AddRange(codesValidation);
            filtreFacture.FiltreLigneFacture.ElementsContexte.AddRange(elementsContexte);

            // Spécialité médicale
            List<SpecialiteMedicale> specialitesMedicale = validation?.Regle?.SpecialitesMedicale;
            if (specialitesMedicale != null && specialitesMedicale.Any())
            {
                filtreFacture.FiltreProfessionnel.FiltreSpecialiteMedicale.SpecialitesMedicale = specialitesMedicale;
            }

            // Ajustement de la date de fin de la période de temps
            dateFin = dateFin.AddDays(1);
            // Together with the previous line, the end becomes the last tick of its day. For
            // example, 2016-03-02 00:00 gives 2016-03-02 23:59:59.9999999, so any service on the
            // final day is included. The start is not adjusted.
            dateFin = dateFin.AddTicks(-1);

            // Le filtre de date est appliqué au niveau de la requête pour éviter de ramener une trop grande
            // quantité de lignes de facture
            filtreFacture.FiltreLigneFacture.DateServiceDebut = dateDebut;
            filtreFacture.FiltreLigneFacture.DateServiceFin = dateFin;
            if (FiltrerRole && ligneFacture.Role != null)
            {
                filtreFacture.FiltreLigneFacture.Roles.Add(ligneFacture.Role.Value);
            }

            List<Moneo.Commun.Model.FactureLigne> toutesLignesFactureTrouvees;
            List<Facture> toutesLignesFactures;

            // Récupération des lignes de facture identiques dans la facture en cours
            toutesLignesFactureTrouvees = LignesFactureTrouvees(filtreFacture, contexte.Facture);

            // Récupération des lignes de facture identiques dans l'historique des factures
            filtreFacture.IdClientExclus = contexte.Facture.IdClient;
            // The invoice IdClient exclusion is set only after the current-invoice search, so it
            // applies to the history search alone.
            toutesLignesFactures = contexte.HistoriqueFacture.ToList();
            toutesLignesFactureTrouvees.AddRange(LignesFactureTrouvees(filtreFacture, toutesLignesFactures));
            // Sorts newest first. The window loop starts from the latest service, and the first
            // remaining line is reported as the conflict.
            toutesLignesFactureTrouvees = toutesLignesFactureTrouvees
                .OrderByDescending(lf => lf.DateService)
                .ToList();


            #region Retour validation non conforme

            // Le nombre de lignes de facture trouvées est inférieur au nombre maximal de services prévus dans la règle,
            // il n'est pas nécessaire de valider les conflits dans les lignes de facture
            if (toutesLignesFactureTrouvees.Count < periodeTempsRegle.Maximum)
            {
                // Found lines never include the current one. With Maximum 2, two earlier services
                // in range fail, and one passes.
                return true;
            }

            // Vérification du contenu complet de la période de temps
            // Exemple: Saisie prévu le 3 mars pour une dérogation par période de 2 ans sur le code 50024
            //          Les dates prévues pour le 3 mars se retrouvent dans le 2ème service (2014-02-19) et le
            //          3ème service (2016-02-19), mais l'utilisateur désire le contenu complet soit du 2014-03-03
            //          au 2016-03-02. Le code 50024 ne pourrait pas être facturé alors qu'il est conforme.
            else if (accepterDeroga)
            {
                // La liste des lignes de factures contiendra que les lignes de la période de temps exactes,
                // toutes les lignes en dehors seront supprimées
                List<FactureLigne> filtreLignesFacture = null;

                // Each window ends on a found service, newest first. The start moves back from
                // that end only when the current service is on or before it; otherwise the
                // previous start is kept. The first window with at least Maximum lines becomes the
                // conflict list.
                foreach (FactureLigne lignePeriodeTemps in toutesLignesFactureTrouvees)
                {
                    // Found lines must have a DateService, because Value throws otherwise. This
                    // end is the raw date, not the end-of-day limit of the search filter.
                    dateFin = lignePeriodeTemps.DateService.Value;

                    if (DateTime.Compare(ligneFacture.DateService.Value, dateFin) <= 0)
                    {
                        dateDebut = periodeTempsRegle.SoustraireTemps(dateFin, numEntente.Value);
                    }

                    filtreLignesFacture = toutesLignesFactureTrouvees
                        .Where(lft => DateTime.Compare(lft.DateService.Value, dateDebut) >= 0 &&
                               DateTime.Compare(lft.DateService.Value, dateFin) <= 0)
                        .ToList();

                    if (filtreLignesFacture.Count < periodeTempsRegle.Maximum)
                    {
                        filtreLignesFacture = null;
                    }
                    else
                    {
                        break;
                    }
                }

                // No window reached Maximum, so the line is conforming.
                if (filtreLignesFacture == null)
                {
                    return true;
                }
                else
                {
                    toutesLignesFactureTrouvees = filtreLignesFacture;
                }
            }

            // This is the newest line of the remaining list.
            FactureLigne ligneFactureConflit = toutesLignesFactureTrouvees.FirstOrDefault();

            string codeDiagnostic = string.Empty;
            string codeFacturationConflit = CodeFacturation.CodeToString(ligneFactureConflit.CodeFacturation);
            
            // Facture en cours
            if (contexte.Facture.LignesFacture.Any(lf => lf.IdClient == ligneFactureConflit.IdClient))
            {
                // Only the first diagnostic of the invoice is reported.
                codeDiagnostic = contexte.Facture.Diagnostics?.FirstOrDefault()?.Code;
            }
            else
            {   // Historique des factures
                // Find returns the first history invoice holding that line. Without one, no
                // diagnostic is shown.
                Facture facture = toutesLignesFactures.Find(
                    f => f.LignesFacture.Any(lf => lf.IdClient == ligneFactureConflit.IdClient));

                if (facture != null)
                {
                    codeDiagnostic = facture.Diagnostics?.FirstOrDefault()?.Code;
                }
            }

            // Without a service date on the conflicting line, the out message stays empty and only
            // the general message is shown.
            if (ligneFactureConflit.DateService != null)
            {
                if (!string.IsNullOrEmpty(codeDiagnostic))
                {
                    messageLigneFactureConflit =
                        string.Format(Properties.Resources.DorlemexPeriodeTempsValideurLigneFactureConflitAvecDiagnosticMessage,
                          codeFacturationConflit,
                          ligneFactureConflit.DateService.Value.ToString("yyyy-MM-dd"),
                          codeDiagnostic);
                }
                else
                {
                    messageLigneFactureConflit =
                        string.Format(Properties.Resources.DorlemexPeriodeTempsValideurLigneFactureConflitMessage,
                            codeFacturationConflit,
                            ligneFactureConflit.DateService.Value.ToString("yyyy-MM-dd"));
                }
            }

            return false;
            #endregion
        }
        #endregion
    }
}
