/*
 * Models one billing validation rule exchanged as JSON. String constants name the Source and Type
 * values; the data properties carry the rule, its version, its start and end dates and the billing
 * codes, context elements, activity sectors and localities it targets. Computed members work out
 * whether the validation is indexed by each of those lists and whether it is exclusive. Base turns
 * off every index flag and exclusivity, and the IsXxxExclus flags turn a list from an index into
 * an exclusion. GenererCodeHachage fingerprints only the serialized Regle, and the ShouldSerialize
 * methods let Newtonsoft.Json leave an absent Regle and null or empty lists out of the output.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Commun.Utils.Json;
using System;
using System.Collections.Generic;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    /// <summary>
    /// Mutable, JSON-mapped definition; most members are virtual, but Source, ElementsContexte and
    /// Localites are not.
    /// </summary>
    public class Validation
    {
        /// <summary>
        /// Values meant for Source; the TYPE_VALIDATION_* constants below form two groups whose
        /// names and values carry the matching source prefix, though nothing here checks that
        /// Source and Type agree.
        /// </summary>
        public const string VALIDATION_SOURCE_RAMQ = "Ramq";
        public const string VALIDATION_SOURCE_DORLEMEX = "Dorlemex";

        /// <summary>
        /// Candidate values for the string Type; the value, not the constant name, is what gets
        /// serialized and compared, so renaming a constant is harmless but editing its string
        /// changes which stored validations match it.
        /// </summary>
        public const string TYPE_VALIDATION_RAMQ_AGE_PATIENT = "ramqAgePatient";
        public const string TYPE_VALIDATION_RAMQ_CABINET_SEULEMENT = "ramqCabinetSeulement";
        public const string TYPE_VALIDATION_RAMQ_ETABLISSEMENT_SEULEMENT = "ramqEtablissementSeulement";
        public const string TYPE_VALIDATION_RAMQ_DATE_ACCIDENT = "ramqDateAccident";
        public const string TYPE_VALIDATION_RAMQ_DATE_EFFECTIVE_CODE_FACTURATION = "ramqDateEffectiveCodeFacturation";
        public const string TYPE_VALIDATION_RAMQ_DATE_EFFECTIVE_ELEMENT_CONTEXTE = "ramqDateEffectiveElementContexte";
        public const string TYPE_VALIDATION_RAMQ_ELEMENT_CONTEXTE_PAR_CODE = "ramqElementContexteParCode";
        public const string TYPE_VALIDATION_RAMQ_ELEMENT_MESURABLE = "ramqElementMesurable";
        public const string TYPE_VALIDATION_RAMQ_NUMERO_AUTORISATION = "ramqNumeroAutorisation";
        public const string TYPE_VALIDATION_RAMQ_ROLE_PROFESSIONNEL = "ramqRoleProfessionnel";
        public const string TYPE_VALIDATION_RAMQ_DATE_EFFECTIVE_SECTEUR_ACTIVITE = "ramqDateEffectiveSecteurActivite";
        public const string TYPE_VALIDATION_RAMQ_DATE_EFFECTIVE_LOCALITE = "ramqDateEffectiveLocalite";
        public const string TYPE_VALIDATION_RAMQ_CATEGORIE_ETABLISSEMENT_PAR_SECTEUR_ACTIVITE = "ramqCategorieEtabParSecteurActivite";

        /// <summary>
        /// Dorlemex group, sorted by constant name; several values do not spell the name out, e.g.
        /// JOURS_OUVRABLES maps to "dorlemexSuggestionJoursOuvrables" and
        /// PROFESSIONNEL_REFERANT_REQUIS to "dorlemexReferantRequis", so search by value when
        /// tracing stored data.
        /// </summary>
        public const string TYPE_VALIDATION_DORLEMEX_AGE_PATIENT = "dorlemexAgePatient";
        public const string TYPE_VALIDATION_DORLEMEX_AUCUN_PATIENT_REQUIS = "dorlemexAucunPatientRequis";
        public const string TYPE_VALIDATION_DORLEMEX_AUTRE_CODE_FACTURATION_REQUIS = "dorlemexAutreCodeFacturationRequis";
        public const string TYPE_VALIDATION_DORLEMEX_CHEVAUCHEMENT_HEURES_ANESTHESIE = "dorlemexChevauchementHeureAnesthesie";
        public const string TYPE_VALIDATION_DORLEMEX_CHEVAUCHEMENT_HEURES_INTERVENTION = "dorlemexChevauchementHeureIntervention";
        public const string TYPE_VALIDATION_DORLEMEX_CODE_FACTURATION_CONFLICTUEL = "dorlemexCodeFacturationConflictuel";
        public const string TYPE_VALIDATION_DORLEMEX_COMPARAISON_DATE = "dorlemexComparaisonDates";
        public const string TYPE_VALIDATION_DORLEMEX_CONSULTATION_AUTRE_SPECIALITE = "dorlemexConsultationAutreSpecialite";
        public const string TYPE_VALIDATION_DORLEMEX_CONSULTATION_OMNI = "dorlemexConsultationOmni";
        public const string TYPE_VALIDATION_DORLEMEX_CONSULTATION_OPTOMETRISTE = "dorlemexConsultationOptometriste";
        public const string TYPE_VALIDATION_DORLEMEX_CONSULTATION_MEME_SPECIALITE = "dorlemexConsultationMemeSpecialite";
        public const string TYPE_VALIDATION_DORLEMEX_CONSULTATION_SAGE_FEMME = "dorlemexConsultationSageFemme";
        public const string TYPE_VALIDATION_DORLEMEX_DATE_ACCIDENT = "dorlemexDateAccident";
        public const string TYPE_VALIDATION_DORLEMEX_DATE_ENTREE_REQUISE = "dorlemexDateEntreeRequise";
        public const string TYPE_VALIDATION_DORLEMEX_DATE_HEURE_FIN_REQUISE = "dorlemexDateHeureFinRequise";
        public const string TYPE_VALIDATION_DORLEMEX_DATE_INSCRIPTION = "dorlemexDateInscription";
        public const string TYPE_VALIDATION_DORLEMEX_DATE_SERVICE_EGALE_DATE_SORTIE = "dorlemexDateServiceEgaleDateSortie";
        public const string TYPE_VALIDATION_DORLEMEX_DATE_SORTIE_REQUISE = "dorlemexDateSortieRequise";
        public const string TYPE_VALIDATION_DORLEMEX_DDM_REQUISE = "dorlemexDdmRequise";
        public const string TYPE_VALIDATION_DORLEMEX_DELAI_FACTURATION_MAXIMUM = "dorlemexDelaiFacturationMaximum";
        public const string TYPE_VALIDATION_DORLEMEX_DIAGNOSTIC_REQUIS = "dorlemexDiagnosticRequis";
        public const string TYPE_VALIDATION_DORLEMEX_DOUBLONS_CODE_FACTURATION = "dorlemexDoublonsCodeFacturation";
        public const string TYPE_VALIDATION_DORLEMEX_DUREE_INVALIDE_INTERVENTION = "dorlemexDureeInterventionInvalide";
        public const string TYPE_VALIDATION_DORLEMEX_DUREE_MAXIMUM_ANESTHESIE = "dorlemexDureeAnesthesieMaximum";
        public const string TYPE_VALIDATION_DORLEMEX_DUREE_MAXIMUM_INTERVENTION = "dorlemexDureeInterventionMaximum";
        public const string TYPE_VALIDATION_DORLEMEX_DUREE_MINIMUM_INTERVENTION = "dorlemexDureeInterventionMinimum";
        public const string TYPE_VALIDATION_DORLEMEX_DUREE_MINIMUM_HOSPITALISATION = "dorlemexDureeMinimumHospitalisation";
        public const string TYPE_VALIDATION_DORLEMEX_ELEMENT_CONTEXTE_NON_PERMIS = "dorlemexElementContexteNonPermis";
        public const string TYPE_VALIDATION_DORLEMEX_ELEMENT_CONTEXTE_PROFESSIONNEL_REFERANT_REQUIS = "dorlemexElementContexteReferantRequis";
        public const string TYPE_VALIDATION_DORLEMEX_ELEMENT_MESURABLE_REQUIS = "dorlemexElementMesurableRequis";
        public const string TYPE_VALIDATION_DORLEMEX_ETABLISSEMENT_SEULEMENT = "dorlemexEtablissementSeulement";
        public const string TYPE_VALIDATION_DORLEMEX_EXAMEN_PERIODIQUE_ENFANT = "dorlemexExamenPeriodiqueEnfant";
        public const string TYPE_VALIDATION_DORLEMEX_EXAMEN_PERIODIQUE_NOUVEAU_NE = "dorlemexExamenPeriodiqueNouveauNe";
        public const string TYPE_VALIDATION_DORLEMEX_EXTERNE_REQUIS = "dorlemexExterneRequis";
        public const string TYPE_VALIDATION_DORLEMEX_EXTERNE_OU_RESIDENT_REQUIS = "dorlemexExterneOuResidentRequis";
        public const string TYPE_VALIDATION_DORLEMEX_FACTURATION_MIXTE_HEURE_DEBUT_SERVICE_REQUISE = "dorlemexFacturationMixteHeureDebutServiceRequise";
        public const string TYPE_VALIDATION_DORLEMEX_FACTURE_LIEU_DISPENSATION_REQUIS = "dorlemexFactureLieuDispensationRequis";
        public const string TYPE_VALIDATION_DORLEMEX_FACTURE_NOMBRE_LIGNE_MINIMUM_REQUISE = "dorlemexFactureNombreLigneMinimumRequise";
        public const string TYPE_VALIDATION_DORLEMEX_FACTURE_PROFESSIONNEL_REQUIS = "dorlemexFactureProfessionnelRequis";
        public const string TYPE_VALIDATION_DORLEMEX_FORFAIT_RESPONSABILITE_DEJA_INCLUS = "dorlemexForfaitReponsabiliteDejaInclus";
        public const string TYPE_VALIDATION_DORLEMEX_HEURE_DEBUT_SERVICE_INTERVALLE_PERMIS = "dorlemexHeureDebutServiceIntervallePermis";
        public const string TYPE_VALIDATION_DORLEMEX_HEURE_DEBUT_SERVICE_REQUISE = "dorlemexHeureDebutServiceRequise";
        public const string TYPE_VALIDATION_DORLEMEX_HEURE_DEBUT_SERVICE_REQUISE_ELEMENT_CONTEXTE = "dorlemexHeureDebutServiceRequiseElementContexte";
        public const string TYPE_VALIDATION_DORLEMEX_HOSPITALISATION_DATE_ENTREE = "dorlemexHospitalisationDateEntree";
        public const string TYPE_VALIDATION_DORLEMEX_HOSPITALISATION_JOURS_SUBSEQUENTS = "dorlemexHospitalisationJoursSubsequents";
        public const string TYPE_VALIDATION_DORLEMEX_HOSPITALISATION_NOUVEAU_NE = "dorlemexHospitalisationNouveauNe";
        public const string TYPE_VALIDATION_DORLEMEX_HOSPITALISATION_PREMIERS_JOURS = "dorlemexHospitalisationPremiersJours";
        public const string TYPE_VALIDATION_DORLEMEX_IMC_MAXIMUM = "dorlemexImcMaximum";
        public const string TYPE_VALIDATION_DORLEMEX_IMC_REQUIS = "dorlemexImcRequis";
        public const string TYPE_VALIDATION_DORLEMEX_INFIRMIERE_PRATICIENNE_SPECIALISEE_REQUISE = "dorlemexInfirmierePraticienneSpecialiseeRequise";
        public const string TYPE_VALIDATION_DORLEMEX_INFO_PATIENT_SANS_NAM_REQUISE = "dorlemexInfoPatientSansNamRequise";
        /// <summary>
        /// The value is singular ("dorlemexJourneePermise") while the constant name is plural.
        /// </summary>
        public const string TYPE_VALIDATION_DORLEMEX_JOURNEES_PERMISES = "dorlemexJourneePermise";
        public const string TYPE_VALIDATION_DORLEMEX_JOURS_OUVRABLES = "dorlemexSuggestionJoursOuvrables";
        public const string TYPE_VALIDATION_DORLEMEX_LIEU_ORIGINE_CONSULTATION_DISTANCE_REQUIS = "dorlemexLieuOrigineConsultationDistanceRequis";
        public const string TYPE_VALIDATION_DORLEMEX_LIEU_TRANSFERT_PATIENT_REQUIS = "dorlemexLieuTransfertPatientRequis";
        public const string TYPE_VALIDATION_DORLEMEX_LIGNE_CODE_FACTURATION_REQUIS = "dorlemexLigneCodeFacturationRequis";
        public const string TYPE_VALIDATION_DORLEMEX_LIGNE_DATE_SERVICE_REQUISE = "dorlemexLigneDateServiceRequise";
        public const string TYPE_VALIDATION_DORLEMEX_LIGNE_ROLE_REQUIS = "dorlemexLigneRoleRequis";
        public const string TYPE_VALIDATION_DORLEMEX_MASQUE_ETABLISSEMENT = "dorlemexMasqueEtablissement";
        public const string TYPE_VALIDATION_DORLEMEX_MASQUE_ETABLISSEMENT_AGE_PATIENT_NON_PERMIS = "dorlemexMasqueEtablissementAgePatientNonPermis";
        public const string TYPE_VALIDATION_DORLEMEX_MONITEUR_CLINIQUE_REQUIS = "dorlemexMoniteurCliniqueRequis";
        public const string TYPE_VALIDATION_DORLEMEX_MONTANT_PERCU_REQUIS = "dorlemexMontantPercuRequis";
        public const string TYPE_VALIDATION_DORLEMEX_NAM_DATE_NAISSANCE = "dorlemexNamDateNaissance";
        public const string TYPE_VALIDATION_DORLEMEX_NAM_NOM_PRENOM = "dorlemexNamNomPrenom";
        public const string TYPE_VALIDATION_DORLEMEX_NAM_SEXE = "dorlemexNamSexe";
        public const string TYPE_VALIDATION_DORLEMEX_NAM_VALIDE = "dorlemexNamValide";
        public const string TYPE_VALIDATION_DORLEMEX_NON_FACTURABLE_MEDECIN_FAMILLE = "dorlemexNonFacturableMedecinFamille";
        public const string TYPE_VALIDATION_DORLEMEX_NON_FACTURABLE_MIXTE = "dorlemexNonFacturableMixte";
        public const string TYPE_VALIDATION_DORLEMEX_NON_FACTURABLE_MIXTE_ROLE4 = "dorlemexNonFacturableMixteRole4";
        public const string TYPE_VALIDATION_DORLEMEX_PATIENT_INSCRIT = "dorlemexPatientInscrit";
        public const string TYPE_VALIDATION_DORLEMEX_PATIENT_INSCRIT_GROUPE = "dorlemexPatientInscritGroupe";
        public const string TYPE_VALIDATION_DORLEMEX_PATIENT_INSCRIT_GROUPE_CONFIRMATION = "dorlemexPatientInscritGroupeConfirmation";
        public const string TYPE_VALIDATION_DORLEMEX_PATIENT_NON_VULNERABLE_MOINS_500_INSCRIPTIONS = "dorlemexPatientNonVulnerableMoins500Inscription";
        public const string TYPE_VALIDATION_DORLEMEX_PATIENT_NON_VULNERABLE_PLUS_500_INSCRIPTIONS = "dorlemexPatientNonVulnerablePlus500Inscription";
        public const string TYPE_VALIDATION_DORLEMEX_PATIENT_NON_VULNERABLE_SANS_NOMBRE_INSCRIPTION = "dorlemexPatientNonVulnerableSansNombreInscription";
        public const string TYPE_VALIDATION_DORLEMEX_PATIENT_SUPPLEMENTAIRE_REQUIS = "dorlemexPatientSupplementaireRequis";
        public const string TYPE_VALIDATION_DORLEMEX_PATIENT_VULNERABLE = "dorlemexPatientVulnerable";
        public const string TYPE_VALIDATION_DORLEMEX_PATIENT_VULNERABLE_MOINS_500_INSCRIPTIONS = "dorlemexPatientVulnerableMoins500Inscription";
        public const string TYPE_VALIDATION_DORLEMEX_PATIENT_VULNERABLE_PLUS_500_INSCRIPTIONS = "dorlemexPatientVulnerablePlus500Inscription";
        public const string TYPE_VALIDATION_DORLEMEX_PATIENT_VULNERABLE_SANS_NOMBRE_INSCRIPTION = "dorlemexPatientVulnerableSansNombreInscription";
        public const string TYPE_VALIDATION_DORLEMEX_PERIODE_AGE = "dorlemexPeriodeAge";
        public const string TYPE_VALIDATION_DORLEMEX_PERIODE_TEMPS = "dorlemexPeriodeTemps";
        public const string TYPE_VALIDATION_DORLEMEX_PERIODE_TEMPS_CANCER = "dorlemexPeriodeTempsCancer";
        public const string TYPE_VALIDATION_DORLEMEX_PERIODE_TEMPS_LIEU_DISPENSATION = "dorlemexPeriodeTempsLieuDispensation";
        public const string TYPE_VALIDATION_DORLEMEX_PERIODE_TEMPS_PERSONNE_AUTRE_QUE_PATIENT = "dorlemexPeriodeTempsPersonneAutreQuePatient";
        public const string TYPE_VALIDATION_DORLEMEX_PERIODE_TEMPS_ROLE = "dorlemexPeriodeTempsRole";
        public const string TYPE_VALIDATION_DORLEMEX_PROFESSIONNEL_LICENCE_REQUISE = "dorlemexProfessionnelLicenceRequise";
        public const string TYPE_VALIDATION_DORLEMEX_PROFESSIONNEL_REFERANT_DIFFERENT = "dorlemexReferantDifferent";
        public const string TYPE_VALIDATION_DORLEMEX_PROFESSIONNEL_REFERANT_LICENCE = "dorlemexReferantLicence";
        public const string TYPE_VALIDATION_DORLEMEX_PROFESSIONNEL_REFERANT_REQUIS = "dorlemexReferantRequis";
        public const string TYPE_VALIDATION_DORLEMEX_RADIOLOGISTE_REFERANT_REQUIS = "dorlemexRadiologisteReferantRequis";
        public const string TYPE_VALIDATION_DORLEMEX_REFERANT_AUTRE_REQUIS = "dorlemexReferantAutreRequis";
        public const string TYPE_VALIDATION_DORLEMEX_RESIDENT_REQUIS = "dorlemexResidentRequis";
        public const string TYPE_VALIDATION_DORLEMEX_ROLE_2_DATE_REQUISE = "dorlemexRole2DateRequise";
        public const string TYPE_VALIDATION_DORLEMEX_SECTEUR_ACTIVITE = "dorlemexSecteurActivite";
        public const string TYPE_VALIDATION_DORLEMEX_SECTEUR_ACTIVITE_DATE_ADMISSION_REQUISE = "dorlemexSecteurActiviteDateAdmissionRequise";
        public const string TYPE_VALIDATION_DORLEMEX_SEXE_PATIENT = "dorlemexSexePatient";
        public const string TYPE_VALIDATION_DORLEMEX_SITUATION_PATIENT_INVALIDE = "dorlemexSituationPatientInvalide";
        public const string TYPE_VALIDATION_DORLEMEX_SOINS_INTESIFS_PREMIER_JOUR = "dorlemexSoinsIntensifsPremierJour";
        public const string TYPE_VALIDATION_DORLEMEX_SOINS_INTESIFS_JOURS_SUBSEQUENTS = "dorlemexSoinsIntensifsJoursSubsequents";
        public const string TYPE_VALIDATION_DORLEMEX_SPECIALITE_MEDICALE = "dorlemexSpecialiteMedicale";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_DUREE_INTERVENTION_CLINIQUE = "dorlemexSupplementDureeInterventionClinique";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_DUREE_REANIMATION = "dorlemexSupplementDureeReanimation";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_EVALUATION_RETARD_CROISSANCE = "dorlemexSupplementEvaluationRetardCroissance";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_EXAMEN_PERIODIQUE_ENFANT = "dorlemexSupplementExamenPeriodiqueEnfant";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_PATIENT_NON_VULNERABLE_NON_INSCRIT = "dorlemexSupplementPatientNonVulnerableNonInscrit";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_PATIENT_TRES_VULNERABLE_NON_INSCRIT = "dorlemexSupplementPatientTresVulnerableNonInscrit";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_PATIENT_VULNERABLE = "dorlemexSupplementPatientVulnerable";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_PATIENT_VULNERABLE_CABINET = "dorlemexSupplementPatientVulnerableCabinet";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_PATIENT_VULNERABLE_ETABLISSEMENT = "dorlemexSupplementPatientVulnerableEtablissement";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_PATIENT_VULNERABLE_NON_INSCRIT_GAMF = "dorlemexSupplementPatientVulnerableNonInscritGamf";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_PATIENT_VULNERABLE_NON_INSCRIT = "dorlemexSupplementPatientVulnerableNonInscrit";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_PERIODE_AGE = "dorlemexSupplementPeriodeAge";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_PG28 = "dorlemexSupplementPG28";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_PLATEAU_CHIRURGICAL = "dorlemexSupplementPlateauChirurgical";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_PRISE_EN_CHARGE_ET_SUIVI_GMF = "dorlemexSupplementPriseEnChargeEtSuiviGMF";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_PRISE_EN_CHARGE_GROSSESSE = "dorlemexSupplementPriseEnChargeGrossesse";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_ROLE_7 = "dorlemexSupplementRole7";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_SEANCE_DIFFERENTE = "dorlemexSupplementSeanceDifferente";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_SOINS_URGENTS = "dorlemexSupplementSoinsUrgents";
        public const string TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_SUIVI_GROSSESSE = "dorlemexSupplementSuiviGrossesse";
        public const string TYPE_VALIDATION_DORLEMEX_UNIVERSITE_AFFILIEE_REQUISE = "dorlemexUniversiteAffilieeRequise";
        /// <summary>
        /// Like JOURS_OUVRABLES, the value carries a "Suggestion" prefix that the constant name
        /// lacks.
        /// </summary>
        public const string TYPE_VALIDATION_DORLEMEX_WEEKEND_FERIES = "dorlemexSuggestionWeekEndOuFeries";

        /// <summary>
        /// Starts all four lists empty, not null: EstExclusive reads Count without a null check,
        /// and when the JSON has no property for a list, Newtonsoft.Json keeps this empty list. An
        /// explicit null in the JSON still replaces it with null.
        /// </summary>
        public Validation()
        {
            CodesFacturation = new List<CodeFacturationValidation>();
            ElementsContexte = new List<ElementContexte>();
            SecteursActivite = new List<SecteurActivite>();
            Localites = new List<Localite>();
        }

        #region Membres

        [JsonProperty(PropertyName = "idExterne")]
        public virtual string IdExterne { get; set; }

        [JsonProperty(PropertyName = "numero")]
        public virtual string Numero { get; set; }

        [JsonProperty(PropertyName = "type")]
        public virtual string Type { get; set; }

        [JsonProperty(PropertyName = "description")]
        public virtual string Description { get; set; }

        /// <summary>
        /// Free string; nothing here restricts it to VALIDATION_SOURCE_RAMQ or
        /// VALIDATION_SOURCE_DORLEMEX.
        /// </summary>
        [JsonProperty(PropertyName = "source")]
        public string Source { get; set; }

        /// <summary>
        /// Operation (type de validation Ajout/Remplacer)
        /// </summary>        
        [JsonProperty(PropertyName = "operation")]
        [JsonConverter(typeof(EnumConverter))]
        public virtual OperationEnumeration Operation { get; set; }

        /// <summary>
        /// StringEnumConverter writes the enum member name as a JSON string, unlike Operation,
        /// which goes through the project's own EnumConverter.
        /// </summary>
        [JsonProperty(PropertyName = "niveauHistorique")]
        [JsonConverter(typeof(StringEnumConverter))]
        public virtual NiveauHistoriqueEnumeration NiveauHistorique { get; set; }

        /// <summary>
        /// Reference RAMQ (source RAMQ)
        /// </summary>
        [JsonProperty(PropertyName = "referenceRamq")]
        public virtual string ReferenceRamq { get; set; }

        /// <summary>
        /// Nothing in this class keeps this in sync with Regle; a caller has to assign it, for
        /// example from GenererCodeHachage, after changing the rule.
        /// </summary>
        [JsonProperty(PropertyName = "codeHachage")]
        public virtual string CodeHachage { get; set; }

        [JsonProperty(PropertyName = "version")]
        public virtual int Version { get; set; }

        [JsonProperty(PropertyName = "estPublie")]
        public virtual bool EstPublie { get; set; }

        /// <summary>
        /// Both dates pass the same "yyyy-MM-dd" pattern to DateFormatConverter and are nullable,
        /// so either may be absent.
        /// </summary>
        [JsonProperty(PropertyName = "dateDebut")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public virtual DateTime? DateDebut { get; set; }

        [JsonProperty(PropertyName = "dateFin")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public virtual DateTime? DateFin { get; set; }

        /// <summary>
        /// When true, CodesFacturation stops indexing this validation (EstIndexCodesFacturation is
        /// false) and, if it holds at least one code, makes the validation exclusive.
        /// </summary>
        [JsonProperty(PropertyName = "isCodeFacturationExclus")]
        public virtual bool IsCodeFacturationExclus { get; set; }

        /// <summary>
        /// Same role as IsCodeFacturationExclus, applied to ElementsContexte.
        /// </summary>
        [JsonProperty(PropertyName = "isElementContexteExclus")]
        public virtual bool IsElementContexteExclus { get; set; }

        /// <summary>
        /// When true, overrides the lists and flags: all four EstIndex* properties and EstExclusive
        /// return false.
        /// </summary>
        [JsonProperty(PropertyName = "base")]
        public virtual bool Base { get; set; }

        /// <summary>
        /// Not serialized when empty (see ShouldSerializeCodesFacturation); after a round trip an
        /// empty list comes back as the constructor's empty list.
        /// </summary>
        [JsonProperty(PropertyName = "codesFacturation")]
        public virtual List<CodeFacturationValidation> CodesFacturation { get; set; }

        [JsonProperty(PropertyName = "elementsContexte")]
        public List<ElementContexte> ElementsContexte { get; set; }

        /// <summary>
        /// Only this property feeds GenererCodeHachage; it is omitted from output unless HasValue()
        /// reports content.
        /// </summary>
        [JsonProperty(PropertyName = "regle")]
        [JsonConverter(typeof(SerializeObjectConverter<Regle>))]
        public virtual Regle Regle { get; set; }

        [JsonProperty(PropertyName = "secteursActivite")]
        public virtual List<SecteurActivite> SecteursActivite { get; set; }

        [JsonProperty(PropertyName = "localites")]
        public List<Localite> Localites { get; set; }
        #endregion

        #region Membres calculer
        /// <summary>
        /// Not serialized; derived on each read from Base, CodesFacturation and
        /// IsCodeFacturationExclus.
        /// </summary>
        [JsonIgnore]
        public bool EstIndexCodesFacturation
        {
            get
            {
                if (Base)
                    return false;

                // An empty list still counts: with Base false, CodesFacturation empty and
                // IsCodeFacturationExclus false, the result is true; only a null list or the
                // exclusion flag makes it false.
                return CodesFacturation != null && !IsCodeFacturationExclus;
            }
        }

        /// <summary>
        /// Not serialized; mirrors EstIndexCodesFacturation for context elements.
        /// </summary>
        [JsonIgnore]
        public bool EstIndexElementsContexte
        {
            get
            {
                if (Base)
                    return false;

                // Example: Base false, ElementsContexte holding 3 elements,
                // IsElementContexteExclus true gives false, because the elements act as an
                // exclusion and not as an index.
                return ElementsContexte != null && !IsElementContexteExclus;
            }
        }

        /// <summary>
        /// Not serialized; there is no exclusion flag for activity sectors, so only Base and a null
        /// list can make this false.
        /// </summary>
        [JsonIgnore]
        public bool EstIndexSecteursActivite
        {
            get
            {
                if (Base)
                    return false;

                // An empty list yields true, just as for codes.
                return SecteursActivite != null;
            }
        }

        /// <summary>
        /// Not serialized; same rule as EstIndexSecteursActivite, applied to Localites.
        /// </summary>
        [JsonIgnore]
        public bool EstIndexLocalites
        {
            get
            {
                if (Base)
                    return false;

                return Localites != null;
            }
        }

        /// <summary>
        /// Une validation est exclusive si un de ces index est exclu et qu'il y a des elements associes a l'index 
        /// </summary>
        [JsonIgnore]
        public bool EstExclusive
        {
            // Only the billing codes and the context elements can make a validation exclusive;
            // activity sectors and localities play no part.
            get
            {
                if (Base)
                    return false;
                
                // Codes are checked first, and elements only when this test fails. Example: codes
                // excluded but empty, elements excluded with 2 entries gives false here, then true
                // in the next branch. A null list whose flag is true throws
                // NullReferenceException, since Count is read directly.
                if (IsCodeFacturationExclus && CodesFacturation.Count > 0)
                {
                    return true;
                }
                else if (IsElementContexteExclus && ElementsContexte.Count > 0)
                {
                    return true;
                }

                // Reached when neither excluded list has entries, including when both flags are
                // false.
                return false;
            }
        }
        #endregion

        #region Methode
        /// <summary>
        /// Static and reads only validation.Regle, so two validations with identical rules but
        /// different codes, dates or type get the same hash. A null validation argument throws
        /// NullReferenceException.
        /// </summary>
        public static string GenererCodeHachage(Validation validation)
        {
            // Without a rule the hash is an empty string, not null.
            if (validation.Regle == null)
                return string.Empty;

            // Formatting.None serializes without indentation or line breaks, so layout whitespace
            // has no effect on the hash; the order of the Regle's properties still does.
            string regle = ParseUtils.ToSerializeObject(validation.Regle, Formatting.None, null);
            string result = Commun.Utils.Securite.SecuriteUtils.GenererCodeHachage(regle);

            return result;
        }

        /// <summary>
        /// Newtonsoft.Json calls ShouldSerialize{Property} methods by name; Regle is omitted when
        /// null (the null-coalescing gives false) or when HasValue() returns false.
        /// </summary>
        public bool ShouldSerializeRegle()
        {
            return Regle?.HasValue() ?? false;
        }

        /// <summary>
        /// When CodesFacturation is null, "?.Count" yields a null int?, and null &gt; 0 is false,
        /// so null and empty lists are both omitted.
        /// </summary>
        public bool ShouldSerializeCodesFacturation()
        {
            return CodesFacturation?.Count > 0;
        }

        /// <summary>
        /// Same null-or-empty rule as ShouldSerializeCodesFacturation, for ElementsContexte.
        /// </summary>
        public bool ShouldSerializeElementsContexte()
        {
            return ElementsContexte?.Count > 0;
        }

        public bool ShouldSerializeSecteursActivite()
        {
            // Same rule for SecteursActivite; an omitted list deserializes to the constructor's
            // empty list, so EstIndexSecteursActivite stays true for non-base validations.
            return SecteursActivite?.Count > 0;
        }

        public bool ShouldSerializeLocalites()
        {
            // Same rule for Localites, with the same effect on EstIndexLocalites after a round
            // trip.
            return Localites?.Count > 0;
        }
        #endregion

    }
}
