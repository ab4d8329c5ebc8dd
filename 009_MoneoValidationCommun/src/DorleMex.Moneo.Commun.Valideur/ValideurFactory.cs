/*
 * Builds one list that holds the whole set of validators, both the Ramq ones and the Dorlemex
 * ones, from the imported validator namespaces. A single static method creates one instance for
 * each entry written below and returns them together as ValideurBase references, so a caller can
 * handle every rule through the shared base type. The factory keeps no state of its own: nothing
 * is cached or shared between calls, and nothing has to be set up before Creer is used. Which
 * validators take part depends only on the entries in the list initializer.
 */
using DorleMex.Moneo.Validation.Commun.Valideur;
using DorleMex.Moneo.Validation.Commun.Valideur.Ramq;
using DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex;
using System.Collections.Generic;

namespace DorleMex.Moneo.Commun.Valideur
{
    /// <summary>
    /// The class is static, so it cannot be instantiated, and Creer can be called from anywhere
    /// without any setup. The class has no fields, so repeated or concurrent calls to Creer share
    /// nothing through it; each call builds its own objects. To add a validator to the set, add an
    /// entry to the initializer below. The new type must be assignable to ValideurBase and must
    /// have an accessible parameterless constructor, or the initializer will not compile. Removing
    /// an entry takes that check out of every list the factory returns after the change.
    /// </summary>
    public static class ValideurFactory
    {
        /// <summary>
        /// Permet de générer la liste des validations à effectuer sur le système Dorlemex
        /// </summary>
        public static List<ValideurBase> Creer()
        {
            // Every call builds a new List and new validator objects. A caller may therefore add,
            // remove or reorder items in the returned list without changing the lists given to
            // other callers. In exchange, every validator constructor runs again each time Creer
            // is called. The list keeps the order written here, so any code that walks through it
            // meets the validators in this order. For example,
            // DorlemexProfessionnelLicenceRequiseValideur is first and
            // RamqNumeroAutorisationValideur is last. Moving an entry changes the position at
            // which that validator is seen.
            return new List<ValideurBase>
            {
                new DorlemexProfessionnelLicenceRequiseValideur(),

                new RamqCabinetSeulementValideur(),

                new RamqEtablissementSeulementValideur(),

                new RamqDateEffectiveCodeFacturationValideur(),

                new RamqRoleProfessionnelValideur(),

                new DorlemexEtablissementSeulementValideur(),

                new DorlemexConsultationOmniValideur(),

                new DorlemexConsultationMemeSpecialiteValideur(),

                new DorlemexConsultationAutreSpecialiteValideur(),

                new DorlemexConsultationOptometristeValideur(),

                new DorlemexConsultationSageFemmeValideur(),

                new DorlemexAucunPatientRequisValideur(),

                new DorlemexAutreCodeFacturationRequisValideur(),

                new DorlemexCodeFacturationConflictuelValideur(),

                new DorlemexForfaitReponsabiliteDejaInclusValidateur(),

                new DorlemexRole2DateRequiseValideur(),

                new DorlemexFacturationMixteHeureDebutServiceRequiseValideur(),

                new DorlemexComparaisonDatesValideur(),

                new DorlemexSecteurActiviteDateAdmissionRequiseValideur(),

                new DorlemexDateEntreeRequiseValideur(),

                new DorlemexDateSortieRequiseValideur(),

                new DorlemexDateServiceEgaleDateSortieValideur(),

                new DorlemexDureeMinimumHospitalisationValideur(),

                new DorlemexDdmRequiseValideur(),

                new DorlemexHeureDebutServiceRequiseValideur(),

                new DorlemexHeureDebutServiceRequiseElementContexteValideur(),

                new DorlemexDateHeureFinRequiseValideur(),

                new DorlemexDelaiMaximumFacturationValideur(),

                new DorlemexDiagnosticRequisValideur(),

                new DorlemexExterneRequisValideur(),

                new DorlemexExterneOuResidentRequisValideur(),

                new DorlemexInfirmierePraticienneSpecialiseeRequiseValideur(),

                new DorlemexFactureLieuDispensationRequisValideur(),

                new DorlemexFactureNombreLigneMinimumRequiseValideur(),

                new DorlemexFactureProfessionnelRequisValideur(),

                new DorlemexImcRequisValideur(),

                new DorlemexInfoPatientSansNamRequiseValideur(),

                new DorlemexJourneePermiseValideur(),

                new DorlemexLieuOrigineConsultationDistanceRequisValideur(),

                new DorlemexLieuTransfertPatientRequisValideur(),

                new DorlemexLigneCodeFacturationRequisValideur(),

                new DorlemexLigneDateServiceRequiseValideur(),

                new DorlemexLigneRoleRequisValideur(),

                new DorlemexMasqueEtablissementValideur(),
                new DorlemexMasqueEtablissementAgePatientNonPermisValideur(),

                new DorlemexNamNomPrenomValideur(),

                new DorlemexNamDateNaissanceValideur(),

                new DorlemexNamSexeValideur(),

                new DorlemexNamValideValideur(),

                new DorlemexSituationPatientInvalideValideur(),

                new DorlemexNonFacturableMedecinFamilleValideur(),

                new DorlemexPatientSupplementaireRequisValideur(),

                new DorlemexPatientVulnerableValideur(),

                new DorlemexPeriodeAgeValideur(),

                new DorlemexPeriodeTempsValideur(),

                new DorlemexPeriodeTempsCancerValideur(),

                new DorlemexPeriodeTempsLieuDispensationValideur(),

                new DorlemexPeriodeTempsRoleValideur(),

                new DorlemexPeriodeTempsPersonneAutreQuePatientValideur(),

                new DorlemexSupplementSeanceDifferenteValideur(),

                new DorlemexDoublonCodeFacturationValideur(),

                new DorlemexReferantAutreRequisValideur(),

                new DorlemexReferantDifferentValideur(),

                new DorlemexReferantLicenceValideur(),

                new DorlemexReferantRequisValideur(),

                new DorlemexElementContexteReferantRequisValideur(),

                new DorlemexResidentRequisValideur(),

                new DorlemexMoniteurCliniqueRequisValideur(),

                new DorlemexSecteurActiviteValideur(),

                new DorlemexSexePatientValideur(),

                new DorlemexSpecialiteMedicaleValideur(),

                new DorlemexHospitalisationDateEntreeValideur(),

                new DorlemexHospitalisationExamenNouveauNeValideur(),

                new DorlemexHospitalisationJoursSubsequentsValideur(),

                new DorlemexHospitalisationPremiersJoursValideur(),

                new DorlemexSoinsIntensifsJoursSubsequentsValideur(),

                new DorlemexSoinsIntensifsPremierJourValideur(),

                new DorlemexSupplementDureeInterventionCliniqueValideur(),

                new DorlemexSupplementDureeReanimationValideur(),

                new DorlemexSupplementPatientVulnerableCabinetValideur(),

                new DorlemexSupplementPatientVulnerableEtablissementValideur(),

                new DorlemexSupplementPatientVulnerableValideur(),

                new DorlemexSupplementPeriodeAgeValideur(),

                new DorlemexSupplementPlateauChirurgicalValideur(),

                new DorlemexSupplementPriseEnChargeGrossesseValideur(),

                new DorlemexSupplementRole7Valideur(),

                new DorlemexSupplementSuiviGrossesseValideur(),

                new DorlemexUniversiteAffilieeRequiseValideur(),

                new DorlemexDateAccidentValideur(),

                new DorlemexDateInscriptionValideur(),

                new DorlemexExamenPeriodiqueNouveauNeValideur(),

                new DorlemexExamenPeriodiqueEnfantValideur(),

                new DorlemexRadiologisteReferantRequisValideur(),

                new DorlemexDureeAnesthesieValideur(),

                new DorlemexDureeInterventionMinimumValideur(),

                new DorlemexDureeInterventionMaximumValideur(),

                new DorlemexElementMesurableRequisValideur(),

                new DorlemexNonFacturableMixteValideur(),

                new DorlemexNonFacturableMixteRole4Valideur(),

                new DorlemexWeekendOuFerieValideur(),

                new DorlemexJourOuvrableValideur(),

                new DorlemexChevauchementAnesthesieValideur(),

                new DorlemexChevauchementInterventionValideur(),

                new DorlemexSupplementExamenPeriodiqueEnfantValideur(),

                new DorlemexPatientNonVulnerableMoins500InscriptionValideur(),

                new DorlemexPatientNonVulnerablePlus500InscriptionValideur(),

                new DorlemexPatientNonVulnerableSansNombreInscriptionValideur(),

                new DorlemexPatientInscritGroupeConfirmationValideur(),

                new DorlemexPatientInscritGroupeValideur(),

                new DorlemexPatientInscritValideur(),

                new DorlemexPatientVulnerableMoins500InscriptionValideur(),

                new DorlemexPatientVulnerablePlus500InscriptionValideur(),

                new DorlemexPatientVulnerableSansNombreInscriptionValideur(),

                new DorlemexSupplementPriseEnChargeEtSuiviGmfValideur(),

                new DorlemexSupplementPatientNonVulnerableNonInscritValideur(),

                new DorlemexSupplementPatientVulnerableNonInscritGamfValideur(),

                new DorlemexSupplementPatientVulnerableNonInscritValideur(),

                new DorlemexSupplementPatientTresVulnerableNonInscritValideur(),

                new DorlemexHeureDebutServiceIntervallePermisValideur(),

                new DorlemexSupplementSoinsUrgentsValideur(),

                new DorlemexSupplementPG28Valideur(),

                new DorlemexSupplementEvaluationRetardCroissanceValideur(),

                new DorlemexImcMaximumValideur(),

                new DorlemexMontantPercuRequisValideur(),

                new DorlemexAgePatientValideur(),

                new DorlemexDureeInterventionInvalideValideur(),

                new RamqAgePatientValideur(),

                new RamqElementMesurableValideur(),

                new RamqCategorieEtablissementParSecteurActiviteValideur(),

                new RamqDateAccidentValideur(),

                new RamqDateEffectiveElementContexteValideur(),

                new RamqDateEffectiveLocaliteValideur(),

                new RamqDateEffectiveSecteurActiviteValideur(),

                new RamqElementContexteParCodeValideur(),

                new DorlemexElementContexteNonPermisValideur(),

                new RamqNumeroAutorisationValideur()
            };
        }
    }
}
