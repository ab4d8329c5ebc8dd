using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Classe DorlemexPeriodeTempsCancerValideur.
    /// </summary>
    /// <seealso cref="DorleMex.Moneo.Validation.Commun.Valideur.ValideurBase" />
    public class DorlemexPeriodeTempsCancerValideur : ValideurBase
    {
        /// <summary>
        /// Obtient la valeur booléenne qui indique si on filtre ou non selon le lieu de dispensation de la facture.
        /// </summary>
        protected virtual bool FiltrerLieuDispensation => false;

        /// <summary>
        /// Obtient la valeur booléenne qui indique si on filtre ou non selon le rôle de la ligne de facture.
        /// </summary>
        protected virtual bool FiltrerRole => false;

        /// <summary>
        /// Obtient la valeur booléenne qui indique si on filtre ou non selon la personne autre que patient de la facture.
        /// </summary>
        protected virtual bool FiltrerPersonneAutreQuePatient => false;

        /// <summary>
        /// Type de la validation
        /// </summary>
        protected override string ValidationType => "dorlemexPeriodeTempsCancer";

        /// <summary>
        /// Méthode utilisée par le validateur pour déterminer si la validation est éligible à être exécutée
        /// par ligne de facture.
        /// </summary>
        /// <param name="contexte">contexte de validation utilisé pour l'exécution des validateurs</param>
        /// <param name="contexteValideur">Contexte du validateur.</param>
        /// <returns>Valeur booléenne qui indique si l'appel est éligible ou non</returns>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur) =>
            ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);

        /// <summary>
        /// Méthode utilisée par le validateur pour valider une règle de validation par facture.
        /// </summary>
        /// <param name="contexte">contexte de validation utilisé pour l'exécution des validateurs</param>
        /// <param name="contexteValideur">Contexte du validateur.</param>
        /// <returns>Valeur booléenne qui indique si la facture est valide ou non</returns>
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur) => true;

        /// <summary>
        /// Méthode utilisée par le validateur pour valider une règle de validation par ligne de facture.
        /// </summary>
        /// <param name="contexte">contexte de validation utilisé pour l'exécution des validateurs</param>
        /// <param name="contexteValideur">Contexte du validateur.</param>
        /// <returns>Valeur booléenne qui indique si la facture est valide ou non</returns>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            var validation = contexteValideur.ValidationEnCours;
            var messageLigneFactureConflit = string.Empty;

            if (ValiderRegleParLignesFactureParPeriodeTemps(contexte, ligneFacture, validation, out messageLigneFactureConflit))
            {
                return true;
            }

            // A rule-specific resource message replaces the default one entirely, and the conflict
            // detail is then not appended.
            if (!string.IsNullOrEmpty(validation?.Regle?.MessageResourceName))
            {
                contexteValideur.Message = Resources.ResourceManager.GetString(validation.Regle.MessageResourceName);
            }
            else
            {
                // Regle and its period are non-null here, since a missing period makes the check
                // above return true.
                contexteValideur.Message = string.Format(Resources.DorlemexPeriodeTempsValideurMessage, CodeFacturation.CodeToString(ligneFacture.CodeFacturation), validation.Regle.PeriodeTemps.ToString());

                if (!string.IsNullOrEmpty(messageLigneFactureConflit))
                {
                    contexteValideur.Message += Environment.NewLine + Environment.NewLine + messageLigneFactureConflit;
                }
            }

            contexteValideur.Description = Resources.DorlemexPeriodeTempsValideurDescription;
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);
            // Regle.Suggestion and both of its lists must be set. ToList copies them, so the
            // rule's own lists are not touched.
            contexteValideur.Suggestion = new Suggestion { TypeSuggestion = "suggestionRemplacement", CodesFacturation = validation.Regle.Suggestion.CodesFacturation.ToList(), ElementsContexte = validation.Regle.Suggestion.ElementsContexte.ToList() };

            // Confirmation text is set only when there is at least one suggested context element
            // and all of them share one code. Mixed or empty lists leave it unset.
            if (contexteValideur.Suggestion.ElementsContexte.Count > 0 && contexteValideur.Suggestion.ElementsContexte.All(ec => ec.Code == Moneo.Commun.Model.ElementContexte.CONST_ELEMENT_CONTEXTE_SEJOUR_DIFFERENT))
            {
                contexteValideur.TexteConfirmation = Resources.DorlemexPeriodeTempsValideurSejourDifferentTexteConfirmation;
            }
            else if (contexteValideur.Suggestion.ElementsContexte.Count > 0 && contexteValideur.Suggestion.ElementsContexte.All(ec => ec.Code == Moneo.Commun.Model.ElementContexte.CONST_ELEMENT_CONTEXTE_AUTRE_ETUDE_MORPHOLOGIE))
            {
                contexteValideur.TexteConfirmation = Resources.DorlemexPeriodeTempsValideurAutreEtudeMorphologiqueConfirmation;
            }

            return false;
        }

        /// <summary>
        /// Méthode qui valide la règle de validation par lignes de facture lorsque la règle contient une période de temps.
        /// </summary>
        /// <param name="contexte">contexte de validation utilisé pour l'exécution des validateurs</param>
        /// <param name="ligneFacture">La ligne de facture sur laquelle la validation est executée.</param>
        /// <param name="validation">La validation en cours d'exécution.</param>
        /// <param name="messageLigneFactureConflit">Le message de la ligne de facture en conflit.</param>
        /// <returns>
        ///   <c>true</c> si la règle est valide; sinon, <c>false</c>.
        /// </returns>
        protected bool ValiderRegleParLignesFactureParPeriodeTemps(ContexteValidation contexte, FactureLigne ligneFacture, DorleMex.Moneo.Commun.Model.Validation.Validation validation, out string messageLigneFactureConflit)
        {
            // Set first so every early return leaves an empty conflict message.
            messageLigneFactureConflit = string.Empty;
            var periodeTemps = validation?.Regle?.PeriodeTemps;
            var numeroEntente = contexte?.Facture?.Professionnel?.SpecialiteMedicale?.NumeroEntente;

            // A missing agreement number, period or service date, or an empty list of billing
            // codes, makes the line conforming, so an incomplete rule never blocks.
            if (!numeroEntente.HasValue || periodeTemps == null || ligneFacture?.DateService == null ||
                validation?.Regle?.CodesFacturation == null || !validation.Regle.CodesFacturation.Any())
            {
                return true;
            }

            // When the subclass filters by other person, an invoice with none is conforming.
            // Below, only the first such person is matched.
            if (FiltrerPersonneAutreQuePatient && contexte.Facture.PersonnesAutreQuePatient.Count == 0)
            {
                return true;
            }

            var elementsContexte = validation?.Regle?.ElementsContexte?.ToList();
            var filtreFactureLigne = new FiltreFacture
            {
                MasquesEtablissement = validation?.Regle?.Masques?.ToList(),
            };

            if (elementsContexte != null)
            {
                filtreFactureLigne.FiltreLigneFacture.ElementsContexte.AddRange(elementsContexte);
            }

            filtreFactureLigne.FiltreLigneFacture.IdClient = ligneFacture.IdClient;
            // Counts lines in the current invoice that match the rule's context elements and masks
            // together with the current line's IdClient. The result only decides whether context
            // elements also restrict the search below; zero does not make the line conforming
            // here.
            var nombreLignesFactureTrouvees = NombreLignesFactureTrouvees(filtreFactureLigne, contexte.Facture);

            var dateDebut = periodeTemps.SoustraireTemps((DateTime)ligneFacture.DateService, (int)numeroEntente);
            var dateFin = periodeTemps.AdditionnerTemps((DateTime)ligneFacture.DateService, (int)numeroEntente);

            var estJourOuVisiteOuProcedureOuActe = false;
            // Window checking applies only when more than one service is allowed and the unit is
            // day, visit, procedure, act or service unit. With any other unit, or a maximum of 1,
            // Maximum lines anywhere in the search range are enough to conflict.
            if (periodeTemps.Maximum > 1)
            {
                estJourOuVisiteOuProcedureOuActe = periodeTemps.Unite == DureeUniteEnumeration.Jour;
                estJourOuVisiteOuProcedureOuActe |= periodeTemps.Unite == DureeUniteEnumeration.Visite;
                estJourOuVisiteOuProcedureOuActe |= periodeTemps.Unite == DureeUniteEnumeration.Procedure;
                estJourOuVisiteOuProcedureOuActe |= periodeTemps.Unite == DureeUniteEnumeration.Acte;
                estJourOuVisiteOuProcedureOuActe |= periodeTemps.Unite == DureeUniteEnumeration.ServiceUnite;
            }

            // This fresh filter replaces the one used only for the count, so masks and context
            // elements must be set on it again.
            filtreFactureLigne = new FiltreFacture();
            filtreFactureLigne.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);

            if (FiltrerLieuDispensation && contexte.Facture.LieuDispensation != null)
            {
                filtreFactureLigne.FiltreLieuDispensation.Code = contexte.Facture.LieuDispensation.Code;
            }

            filtreFactureLigne.MasquesEtablissement = validation?.Regle?.Masques?.ToList();

            if (FiltrerPersonneAutreQuePatient)
            {
                filtreFactureLigne.FiltrePersonneAutreQuePatientNumeroIdentification = contexte.Facture.PersonnesAutreQuePatient.FirstOrDefault()?.NumeroIdentification;
            }

            // The current line, and the lines excluded in the scope for this same validation
            // number, never count toward the maximum.
            filtreFactureLigne.FiltreLigneFacture.IdClientExclus.Add(ligneFacture.IdClient);
            filtreFactureLigne.FiltreLigneFacture.IdClientExclus.AddRange(contexte.Portee.ValidationsExclues.Where(ve => ve.Numero == validation.Numero).Select(ve => ve.IdClientFactureLigne));
            filtreFactureLigne.FiltreLigneFacture.CodesFacturation.AddRange(validation.Regle.CodesFacturation);

            // Context elements narrow the search only when the count above found nothing. When
            // lines in the current invoice already match them, every line with the rule's codes in
            // the range counts.
            if (nombreLignesFactureTrouvees == 0 && elementsContexte != null)
            {
                filtreFactureLigne.FiltreLigneFacture.ElementsContexte.AddRange(elementsContexte);
            }

            var specialitesMedicale = validation?.Regle?.SpecialitesMedicale;
            if (specialitesMedicale != null && specialitesMedicale.Any())
            {
                filtreFactureLigne.FiltreProfessionnel.FiltreSpecialiteMedicale.SpecialitesMedicale = specialitesMedicale;
            }

            // Moves the end to the last tick of its day, so a service dated any time on the final
            // day falls inside the range. For example, 2016-03-02 00:00 becomes 2016-03-02
            // 23:59:59.9999999. The start is not adjusted.
            dateFin = dateFin.AddDays(1);
            dateFin = dateFin.AddTicks(-1);
            filtreFactureLigne.FiltreLigneFacture.DateServiceDebut = dateDebut;
            filtreFactureLigne.FiltreLigneFacture.DateServiceFin = dateFin;

            if (FiltrerRole && ligneFacture.Role.HasValue)
            {
                filtreFactureLigne.FiltreLigneFacture.Roles.Add(ligneFacture.Role.Value);
            }

            var lignesFactureExistantes = LignesFactureTrouvees(filtreFactureLigne, contexte.Facture);

            // This is set only after the current-invoice search, so it applies to the history
            // search alone.
            filtreFactureLigne.IdClientExclus = contexte.Facture.IdClient;
            var listeFactureHistorique = contexte.HistoriqueFacture.ToList();
            lignesFactureExistantes.AddRange(LignesFactureTrouvees(filtreFactureLigne, listeFactureHistorique));

            // Sorts newest first. The window loop starts from the latest service, and the first
            // line of the final list is reported as the conflict.
            lignesFactureExistantes = lignesFactureExistantes.OrderByDescending(lf => lf.DateService).ToList();

            // Found lines never include the current one, so reaching Maximum means the current
            // service would exceed it. For example, Maximum 2 with two earlier services in range
            // is nonconforming, and with one it is conforming.
            if (lignesFactureExistantes.Count < periodeTemps.Maximum)
            {
                return true;
            }

            if (estJourOuVisiteOuProcedureOuActe)
            {
                List<FactureLigne> journees = null;
                // Tries windows that each end on a found service, newest first. The start moves
                // back from that end only when the current service is on or before it; otherwise
                // the previous start is kept. The first window holding at least Maximum lines is
                // the conflict. If no window reaches Maximum, the line is conforming.
                foreach (var ligneajout in lignesFactureExistantes)
                {
                    // Found lines must have a DateService, because the cast from a nullable throws
                    // otherwise. This end is the raw service date, not the end-of-day limit used
                    // in the search filter.
                    dateFin = (DateTime)ligneajout.DateService;
                    if (DateTime.Compare((DateTime)ligneFacture.DateService, dateFin) <= 0)
                    {
                        dateDebut = periodeTemps.SoustraireTemps(dateFin, (int)numeroEntente);
                    }

                    journees = lignesFactureExistantes
                        .Where(lft => DateTime.Compare((DateTime)lft.DateService, dateDebut) >= 0 &&
                            DateTime.Compare((DateTime)lft.DateService, dateFin) <= 0)
                        .ToList();

                    if (journees.Count < periodeTemps.Maximum)
                    {
                        journees = null;
                    }
                    else
                    {
                        break;
                    }
                }

                if (journees == null)
                {
                    return true;
                }

                // Only the lines of the conflicting window are kept, so the reported conflict is
                // the newest of them.
                lignesFactureExistantes = journees;
            }

            var ligneFactureConflit = lignesFactureExistantes.FirstOrDefault();
            var sousTypeFactureDiagnostic = string.Empty;
            var codeFacturation = CodeFacturation.CodeToString(ligneFactureConflit.CodeFacturation);

            // Chercher le sous-type du diagnostic de la ligne de facture en conflit
            if (contexte.Facture.LignesFacture.Any(lf => lf.IdClient == ligneFactureConflit.IdClient))
            {
                // Only the first diagnostic of the invoice holding the conflicting line is
                // reported.
                sousTypeFactureDiagnostic = contexte.Facture.Diagnostics?.FirstOrDefault()?.Code;
            }
            else
            {
                // Find returns the first history invoice containing that line. If there is none,
                // no diagnostic is shown.
                var facturePrecedente = listeFactureHistorique.Find(f => f.LignesFacture.Any(lf => lf.IdClient == ligneFactureConflit.IdClient));

                if (facturePrecedente != null)
                {
                    sousTypeFactureDiagnostic = facturePrecedente.Diagnostics?.FirstOrDefault()?.Code;
                }
            }

            // Without a service date on the conflicting line, the out message stays empty and only
            // the general message is shown.
            if (ligneFactureConflit.DateService != null)
            {

                if (!string.IsNullOrEmpty(sousTypeFactureDiagnostic))
                {
                    messageLigneFactureConflit = string.Format(Resources.DorlemexPeriodeTempsValideurLigneFactureConflitAvecDiagnosticMessage, codeFacturation, ligneFactureConflit.DateService.Value.ToString("yyyy-MM-dd"), sousTypeFactureDiagnostic);
                }
                else
                {
                    messageLigneFactureConflit = string.Format(Resources.DorlemexPeriodeTempsValideurLigneFactureConflitMessage, codeFacturation, ligneFactureConflit.DateService.Value.ToString("yyyy-MM-dd"));
                }
            }

            return false;
        }
    }
}
