/*
 * When the patient has no NAM, requires the identifying data that the invoice's SituationPatient
 * calls for; only the invoice-level check does any work. With no patient, the invoice passes if it
 * is a forfait or names other persons. Otherwise it gets either an automatic suggestion to mark it
 * as a forfait or a request for the NAM. For a patient without a NAM, last name, first name, birth
 * date, sex, parent and address are checked in that order, each against its own list of
 * situations. The first failing check fills contexteValideur and returns false, so one run reports
 * one problem.
 */
using System;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System.Linq;
using AutoMapper;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexInfoPatientSansNamRequiseValideur: ValideurBase
    {
        #region Propriétés
        protected override String ValidationType => "dorlemexInfoPatientSansNamRequise";
        #endregion

        #region Méthodes
        /// <summary>
        /// Eligibility uses the base class's ValidationEstEligibleParLigneFactureBase unchanged.
        /// </summary>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // A scope that names a single line by IdClientFactureLigne skips the whole rule and
            // passes.
            if (!String.IsNullOrEmpty(contexte?.Portee?.IdClientFactureLigne))
            {
                return true;
            }
            // Règle: Si patient.Nam non rempli
            var patient = contexte?.Facture?.Patient;

            // This branch handles an invoice with no patient. The checks below return in this
            // order: already a forfait, then other persons named on the invoice, then the
            // billing-code group test.
            if (patient == null)
            {
                if (contexte.EstForfait)
                {
                    return true;
                }

                // Any entry in PersonnesAutreQuePatient makes a patientless invoice pass.
                if (contexte.Facture.PersonnesAutreQuePatient.Count > 0)
                {
                    return true;
                }

                // Looks up the billing-code group by its exact name "forfaitOuAutre". When the
                // context has no such group, the patientless invoice passes instead of being asked
                // for a NAM.
                var groupeCodeFacturation = contexte.GroupesCodeFacturation.Find(gcf => gcf.Nom == "forfaitOuAutre");
                if (groupeCodeFacturation == null)
                {
                    return true;
                }

                // If any line bills a code of that group, the failure is a correction suggestion
                // rather than a message. Propriete points at FactureEstForfait and the Suggestion
                // sets EstForfait to true, leaving Description and Message untouched. Example: no
                // patient, EstForfait false, no other persons, and one line whose code is in the
                // group gives false with that suggestion. With no lines at all, Any is false and
                // the NAM is requested instead.
                if (contexte.Facture.LignesFacture.Any(lf => groupeCodeFacturation.AnyCodeFacturation(lf.CodeFacturation)))
                {
                    contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FactureEstForfait);
                    contexteValideur.Suggestion = new Moneo.Commun.Model.Validation.Suggestion { EstForfait = true, TypeSuggestion = "suggestionCorrectionAutomatique" };
                    return false;
                }

                // No line belongs to the group, so the patient NAM itself is reported as missing.
                contexteValideur.Description = Resources.DorlemexInfoPatientSansNamRequiseValideurDescriptionPatient;
                contexteValideur.Message = Resources.DorlemexInfoPatientSansNamRequiseValideurMessagePatient;
                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePatientNam);
                return false;
            }

            // Reached only when a patient exists, since every path of the patientless branch
            // returns.
            if (patient != null)
            {
                var nam = patient.Nam;
                

                // A patient with a non-empty Nam passes outright. Each check in this block fails
                // only when SituationPatient is in that check's list, so a null or unlisted
                // situation lets missing data through.
                if (string.IsNullOrEmpty(nam))
                {
                    // Validation
                    var situtationPatient = contexte?.Facture?.SituationPatient;
                    // The patient's fields are read once into locals. SituationPatient is a plain
                    // string, compared below by exact, case-sensitive equality to codes such as
                    // "enfant".
                    var nom = patient.Nom;
                    var prenom = patient.Prenom;
                    var dateNaissance = patient.DateNaissance;
                    var sexe = patient.Sexe;
                    

                    // Règle: Si patient.nom est vide ou  null: subventionné sous condition d’avoir le NAM ou le nom
                    var patientNomEstNull = string.IsNullOrEmpty(nom);
                    
                    // AND si l’utilisateur patientSituation  = "L’enfant ou son parent n’ont pas de NAM" || "1232 - Admission au centre" || "Mineur sans autorisation parentale" || "Ordonnance du tribunal" || "Programme fédéral santé intérimaire" ||  "DemandePatient" || "DonneurNonQueb"  => DorlemexInfoPatientSansNamRequiseValideur-Essai-1.0b
                    if (patientNomEstNull)
                    {
                        // The last-name list holds seven situation codes, and "enfant" is one of
                        // them; it is absent from the first-name list below.
                        var patientSituationEstSousNonNam = situtationPatient == "enfant"
                                                          || situtationPatient == "admissionCentre"
                                                          || situtationPatient == "mineurSansAutorisationParentale"
                                                          || situtationPatient == "ordonnanceTribunal"
                                                          || situtationPatient == "programmeFederalSanteInterimaire"
                                                          || situtationPatient == "demandeRemboursementPatient"
                                                          || situtationPatient == "donneurNonQuebecois";

                        if (patientSituationEstSousNonNam)
                        {
                            contexteValideur.Description = Resources.DorlemexInfoPatientSansNamRequiseValideurDescriptionNom;
                            contexteValideur.Message = Resources.DorlemexInfoPatientSansNamRequiseValideurMessageNom;
                            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePatientNom);
                            return false;
                        }
                    }

                    // Règle: Si patient.prénom est vide ou  null: subventionné sous condition d’avoir le NAM ou le prénom
                    var patientPrenomEstNull = string.IsNullOrEmpty(prenom);

                    // AND si l’utilisateur patientSituation  = "1232 - Admission au centre" || "Mineur sans autorisation parentale" || "Ordonnance du tribunal" || "Programme fédéral santé intérimaire" ||  "DemandePatient" || "DonneurNonQueb"  => DorlemexInfoPatientSansNamRequiseValideur-Essai-1.0b
                    if (patientPrenomEstNull)
                    {
                        // Uses the same codes as the last-name list minus "enfant". A child case
                        // with an empty first name is therefore not stopped here and goes on to
                        // the birth date, sex and parent checks.
                        var patientSituationEstSousNonNam = situtationPatient == "admissionCentre"
                                                          || situtationPatient == "mineurSansAutorisationParentale"
                                                          || situtationPatient == "ordonnanceTribunal"
                                                          || situtationPatient == "programmeFederalSanteInterimaire"
                                                          || situtationPatient == "demandeRemboursementPatient"
                                                          || situtationPatient == "donneurNonQuebecois";

                        // Example: situation "admissionCentre" with an empty first name fails
                        // here, while "enfant" with an empty first name does not.
                        if (patientSituationEstSousNonNam)
                        {
                            contexteValideur.Description = Resources.DorlemexInfoPatientSansNamRequiseValideurDescriptionPrenom;
                            contexteValideur.Message = Resources.DorlemexInfoPatientSansNamRequiseValideurMessagePrenom;
                            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePatientPrenom);
                            return false;
                        }
                    }
                    // patient.prenom = "*"
                    else if (prenom.Trim() == "*")
                    {
                        // Reached only when the first name is non-empty, so Trim never receives
                        // null. A first name that trims to "*", such as " * ", fails whatever the
                        // situation is.
                        contexteValideur.Description = Resources.DorlemexInfoPatientSansNamRequiseValideurDescriptionPrenomAsterisque;
                        contexteValideur.Message = Resources.DorlemexInfoPatientSansNamRequiseValideurMessagePrenomAsterisque;
                        contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePatientPrenom);
                        return false;
                    }

                    //Règle: Si patient.DateNaissance  =  null
                    if (!dateNaissance.HasValue)
                    {
                        // AND si l’utilisateur patientSituation = "L’enfant ou son parent n’ont pas de NAM" || "1232 - Admission au centre" || "Mineur sans autorisation parentale" || "Ordonnance du tribunal" || "Programme fédéral santé intérimaire" ||  "DemandePatient" || "DonneurNonQueb"  => DorlemexInfoPatientSansNamRequiseValideur-Essai-1.0b
                        var patientSituationEstSousNonNam = situtationPatient == "enfant"
                                                          || situtationPatient == "admissionCentre"
                                                          || situtationPatient == "mineurSansAutorisationParentale"
                                                          || situtationPatient == "ordonnanceTribunal"
                                                          || situtationPatient == "programmeFederalSanteInterimaire"
                                                          || situtationPatient == "demandeRemboursementPatient"
                                                          || situtationPatient == "donneurNonQuebecois";
                        // A missing birth date fails for the same seven situations as the
                        // last-name check.
                        if (patientSituationEstSousNonNam)
                        {
                            contexteValideur.Description = Resources.DorlemexInfoPatientSansNamRequiseValideurDescriptionDateNaissance;
                            contexteValideur.Message = Resources.DorlemexInfoPatientSansNamRequiseValideurMessageDateNaissance;
                            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePatientDateNaissance);
                            return false;
                        }
                    }

                    //Règle: Si patient.Sexe  = null
                    if (string.IsNullOrEmpty(sexe) || sexe == SexeEnumeration.Inconnu.ToString())
                    {
                        // AND si l’utilisateur patientSituation = "L’enfant ou son parent n’ont pas de NAM" || "1232 - Admission au centre" || "Mineur sans autorisation parentale" || "Ordonnance du tribunal" || "Programme fédéral santé intérimaire" ||  "DemandePatient" || "DonneurNonQueb"  => DorlemexInfoPatientSansNamRequiseValideur-Essai-1.0b
                        var patientSituationEstSousNonNam = situtationPatient == "enfant"
                                                           || situtationPatient == "admissionCentre"
                                                           || situtationPatient == "mineurSansAutorisationParentale"
                                                           || situtationPatient == "ordonnanceTribunal"
                                                           || situtationPatient == "programmeFederalSanteInterimaire"
                                                           || situtationPatient == "demandeRemboursementPatient"
                                                           || situtationPatient == "donneurNonQuebecois";
                        // Sex counts as missing when it is empty or equal to the text of
                        // SexeEnumeration.Inconnu. It is checked against the same seven-code
                        // situation list.
                        if (patientSituationEstSousNonNam)
                        {
                            contexteValideur.Description = Resources.DorlemexInfoPatientSansNamRequiseValideurDescriptionSexe;
                            contexteValideur.Message = Resources.DorlemexInfoPatientSansNamRequiseValideurMessageSexe;
                            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePatientSexe);
                            return false;
                        }
                    }

                    //Règle: si Parent n’est pas rempli
                    var parentNam = patient.Parent?.Nam;
                    // Every parent field is read through Parent?. A patient with no Parent
                    // therefore gives all nulls and is treated like a parent with every field
                    // missing.
                    var parentNom = patient.Parent?.Nom;
                    var parentPrenom = patient.Parent?.Prenom;
                    var parentSexe = patient.Parent?.Sexe;
                    var parentDateNaissance = patient.Parent?.DateNaissance;


                    // A parent NAM alone is enough. Without one, the parent needs all four of last
                    // name, first name, sex and birth date, and lacking any one makes it
                    // incomplete.
                    if (string.IsNullOrEmpty(parentNam) && (string.IsNullOrEmpty(parentNom) || string.IsNullOrEmpty(parentPrenom) || string.IsNullOrEmpty(parentSexe) || !parentDateNaissance.HasValue))
                    {
                        // Only the "enfant" situation requires parent data. An incomplete parent
                        // under any other situation falls through to the address check.
                        var patientSituationEstSousNonNam = situtationPatient == "enfant";

                        // AND si l’utilisateur patientSituation = "L’enfant ou son parent n’ont pas de NAM"  => DorlemexInfoPatientSansNamRequiseValideur-Essai-1.0b
                        if (patientSituationEstSousNonNam)
                        {
                            contexteValideur.Description = Resources.DorlemexInfoPatientSansNamRequiseValideurDescriptionParentRequis;
                            contexteValideur.Message = Resources.DorlemexInfoPatientSansNamRequiseValideurMessageParentRequis;


                            // Chooses which field to flag. When all four details are missing, the
                            // parent NAM is pointed at; otherwise the first missing one in the
                            // order Nom, Prenom, Sexe, DateNaissance is flagged. Example: a parent
                            // with last and first name but no sex and no birth date gives
                            // FacturePatientParentSexe.
                            if(string.IsNullOrEmpty(parentNom) && string.IsNullOrEmpty(parentPrenom) && string.IsNullOrEmpty(parentSexe) && !parentDateNaissance.HasValue)
                                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePatientParentNam);
                            else if (String.IsNullOrEmpty(parentNom))
                                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePatientParentNom);
                            else if (String.IsNullOrEmpty(parentPrenom))
                                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePatientParentPrenom);
                            else if (String.IsNullOrEmpty(parentSexe))
                                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePatientParentSexe);
                            else if (!parentDateNaissance.HasValue)
                                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePatientParentDateNaissance);

                            return false;
                        }

                    }

                    

                    // Règle: Si Adresse n’est pas rempli
                    var adresseLigne1 = patient.Adresse?.Ligne1;
                    var adresseCodePostal = patient.Adresse?.CodePostal;
                    // The address is incomplete when Ligne1 or CodePostal is empty, and a missing
                    // Adresse counts as both. It is checked only for "donneurNonQuebecois", and
                    // Ligne1 is reported before CodePostal.
                    if (string.IsNullOrEmpty(adresseLigne1) || string.IsNullOrEmpty(adresseCodePostal))
                    {
                        // AND si l’utilisateur patientSituation = "DonneurNonQueb"   => DorlemexInfoPatientSansNamRequiseValideur-Essai-1.0b
                        var patientSituationEstSousNonNam = situtationPatient == "donneurNonQuebecois";
                        if (patientSituationEstSousNonNam)
                        {
                            if (string.IsNullOrEmpty(adresseLigne1))
                            {
                                contexteValideur.Description = Resources.DorlemexInfoPatientSansNamRequiseValideurDescriptionAdresse;
                                contexteValideur.Message = Resources.DorlemexInfoPatientSansNamRequiseValideurMessageAdresse;
                                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePatientAdresseLigne1);
                                return false;
                            }
                            else if (string.IsNullOrEmpty(adresseCodePostal))
                            {
                                // The postal code is reported only when Ligne1 is present.
                                contexteValideur.Description = Resources.DorlemexInfoPatientSansNamRequiseValideurDescriptionCodePostal;
                                contexteValideur.Message = Resources.DorlemexInfoPatientSansNamRequiseValideurMessageCodePostal;
                                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePatientAdresseCodePostal);
                                return false;
                            }
                        }
                    }

                }
            }
            // Reaching this point means the patient had a NAM or no check failed.
            return true;
        }

        /// <summary>
        /// All patient checks happen per invoice, so the line-level rule has nothing to verify.
        /// </summary>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }
        #endregion
    }
}
