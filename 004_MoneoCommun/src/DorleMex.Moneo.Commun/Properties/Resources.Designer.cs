namespace DorleMex.Moneo.Commun.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DorleMex.Moneo.Commun.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string chargementEnCours {
            get {
                return ResourceManager.GetString("chargementEnCours", resourceCulture);
            }
        }
        
        public static string chirurgiensbuccaux {
            get {
                return ResourceManager.GetString("chirurgiensbuccaux", resourceCulture);
            }
        }
        
        public static string chirurgiensdentistes {
            get {
                return ResourceManager.GetString("chirurgiensdentistes", resourceCulture);
            }
        }
        
        public static string conditionPratiqueGeriatrieMx {
            get {
                return ResourceManager.GetString("conditionPratiqueGeriatrieMx", resourceCulture);
            }
        }
        
        public static string conditionPratiqueGeriatrieMxHf {
            get {
                return ResourceManager.GetString("conditionPratiqueGeriatrieMxHf", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteInterruptionVolontaireGrossesseClscMx {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteInterruptionVolontaireGrossesseClscMx", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteInterruptionVolontaireGrossesseClscMxHf {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteInterruptionVolontaireGrossesseClscMxHf", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteLongueDureeMx {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteLongueDureeMx", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteLongueDureeMxHf {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteLongueDureeMxHf", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixtePriseChargeSuiviClienteleProgrammeJeunesseClscMx {
            get {
                return ResourceManager.GetString("conditionPratiqueMixtePriseChargeSuiviClienteleProgrammeJeunesseClscMx", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixtePriseChargeSuiviClienteleProgrammeJeunesseClscMxHf {
            get {
                return ResourceManager.GetString("conditionPratiqueMixtePriseChargeSuiviClienteleProgrammeJeunesseClscMxHf", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteProgrammeSanteMentaleHf {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteProgrammeSanteMentaleHf", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteProgrammeSanteMentaleTh {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteProgrammeSanteMentaleTh", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteProgrammeSoutienDomicileEtSoutienDomicileSoinsPalliatifsHf {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteProgrammeSoutienDomicileEtSoutienDomicileSoinsPalliatifsHf" +
                        "", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteProgrammeSoutienDomicileEtSoutienDomicileSoinsPalliatifsTh {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteProgrammeSoutienDomicileEtSoutienDomicileSoinsPalliatifsTh" +
                        "", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixtePsychiatrieSoinsPsychiatriquesMx {
            get {
                return ResourceManager.GetString("conditionPratiqueMixtePsychiatrieSoinsPsychiatriquesMx", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixtePsychiatrieSoinsPsychiatriquesMxHf {
            get {
                return ResourceManager.GetString("conditionPratiqueMixtePsychiatrieSoinsPsychiatriquesMxHf", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteSantePubliqueMx {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteSantePubliqueMx", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteSantePubliqueMxHf {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteSantePubliqueMxHf", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteSanteSecuriteTravailMx {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteSanteSecuriteTravailMx", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteSanteSecuriteTravailMxHf {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteSanteSecuriteTravailMxHf", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteServicesReadaptationMx {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteServicesReadaptationMx", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteServicesReadaptationMxHf {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteServicesReadaptationMxHf", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteSoinsAmbulatoiresCliniqueDouleurMx {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteSoinsAmbulatoiresCliniqueDouleurMx", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteSoinsAmbulatoiresCliniqueDouleurMxHf {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteSoinsAmbulatoiresCliniqueDouleurMxHf", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteSoinsAmbulatoiresCliniqueOncologieOuMaladiesSeinMx {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteSoinsAmbulatoiresCliniqueOncologieOuMaladiesSeinMx", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteSoinsAmbulatoiresCliniqueOncologieOuMaladiesSeinMxHf {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteSoinsAmbulatoiresCliniqueOncologieOuMaladiesSeinMxHf", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteSoinsPalliatifsMx {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteSoinsPalliatifsMx", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteSoinsPalliatifsMxHf {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteSoinsPalliatifsMxHf", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteSoinsPhysiquesPsychiatrieMx {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteSoinsPhysiquesPsychiatrieMx", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteSoinsPhysiquesPsychiatrieMxHf {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteSoinsPhysiquesPsychiatrieMxHf", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteUmfClscOuChMx {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteUmfClscOuChMx", resourceCulture);
            }
        }
        
        public static string conditionPratiqueMixteUmfClscOuChMxHf {
            get {
                return ResourceManager.GetString("conditionPratiqueMixteUmfClscOuChMxHf", resourceCulture);
            }
        }
        
        public static string envoiEnCours {
            get {
                return ResourceManager.GetString("envoiEnCours", resourceCulture);
            }
        }
        
        public static string extractionEnCours {
            get {
                return ResourceManager.GetString("extractionEnCours", resourceCulture);
            }
        }
        
        public static string groupeCodeFacturationForfaitOuAutres {
            get {
                return ResourceManager.GetString("groupeCodeFacturationForfaitOuAutres", resourceCulture);
            }
        }
        
        public static string groupeCodeFacturationOmniActesDiagnostiquesTherapeutiques {
            get {
                return ResourceManager.GetString("groupeCodeFacturationOmniActesDiagnostiquesTherapeutiques", resourceCulture);
            }
        }
        
        public static string groupeCodeFacturationOmniAnesthesieReanimation {
            get {
                return ResourceManager.GetString("groupeCodeFacturationOmniAnesthesieReanimation", resourceCulture);
            }
        }
        
        public static string groupeCodeFacturationOmniAppareilAuditif {
            get {
                return ResourceManager.GetString("groupeCodeFacturationOmniAppareilAuditif", resourceCulture);
            }
        }
        
        public static string groupeCodeFacturationOmniAppareilGenitalMaleCanalDeferent {
            get {
                return ResourceManager.GetString("groupeCodeFacturationOmniAppareilGenitalMaleCanalDeferent", resourceCulture);
            }
        }
        
        public static string groupeCodeFacturationOmniAppareilGlandulaire {
            get {
                return ResourceManager.GetString("groupeCodeFacturationOmniAppareilGlandulaire", resourceCulture);
            }
        }
        
        public static string groupeCodeFacturationOmniAppareilMusculoSquelettique {
            get {
                return ResourceManager.GetString("groupeCodeFacturationOmniAppareilMusculoSquelettique", resourceCulture);
            }
        }
        
        public static string groupeCodeFacturationOmniAppareilVisuel {
            get {
                return ResourceManager.GetString("groupeCodeFacturationOmniAppareilVisuel", resourceCulture);
            }
        }
        
        public static string groupeCodeFacturationOmniConsultationExamenVisite {
            get {
                return ResourceManager.GetString("groupeCodeFacturationOmniConsultationExamenVisite", resourceCulture);
            }
        }
        
        public static string groupeCodeFacturationOmniGynecologie {
            get {
                return ResourceManager.GetString("groupeCodeFacturationOmniGynecologie", resourceCulture);
            }
        }
        
        public static string groupeCodeFacturationOmniObstetrique {
            get {
                return ResourceManager.GetString("groupeCodeFacturationOmniObstetrique", resourceCulture);
            }
        }
        
        public static string groupeCodeFacturationOmniPeauPhaneresTissuCellulairesSousCutane {
            get {
                return ResourceManager.GetString("groupeCodeFacturationOmniPeauPhaneresTissuCellulairesSousCutane", resourceCulture);
            }
        }
        
        public static string groupeCodeFacturationOmniPlateauChirurgie {
            get {
                return ResourceManager.GetString("groupeCodeFacturationOmniPlateauChirurgie", resourceCulture);
            }
        }
        
        public static string groupeCodeFacturationOmniRemunerationMixteSecteursPratiqueDesignes {
            get {
                return ResourceManager.GetString("groupeCodeFacturationOmniRemunerationMixteSecteursPratiqueDesignes", resourceCulture);
            }
        }
        
        public static string groupeCodeFacturationOmniSystemeCardiaqueVeinesVaricesUlceresVariqueux {
            get {
                return ResourceManager.GetString("groupeCodeFacturationOmniSystemeCardiaqueVeinesVaricesUlceresVariqueux", resourceCulture);
            }
        }
        
        public static string groupeCodeFacturationOmniSystemeDigestif {
            get {
                return ResourceManager.GetString("groupeCodeFacturationOmniSystemeDigestif", resourceCulture);
            }
        }
        
        public static string groupeCodeFacturationOmniSystemeRespiratoire {
            get {
                return ResourceManager.GetString("groupeCodeFacturationOmniSystemeRespiratoire", resourceCulture);
            }
        }
        
        public static string groupeCodeFacturationProcedesDiagnostiquesTherapeutiques {
            get {
                return ResourceManager.GetString("groupeCodeFacturationProcedesDiagnostiquesTherapeutiques", resourceCulture);
            }
        }

        public static string medecinsomnipraticiens {
            get {
                return ResourceManager.GetString("medecinsomnipraticiens", resourceCulture);
            }
        }
        
        public static string medecinsspecialistes {
            get {
                return ResourceManager.GetString("medecinsspecialistes", resourceCulture);
            }
        }
        
        public static string msgAucuneDonneesAImporter {
            get {
                return ResourceManager.GetString("msgAucuneDonneesAImporter", resourceCulture);
            }
        }
        
        public static string msgErreurChampNumerique {
            get {
                return ResourceManager.GetString("msgErreurChampNumerique", resourceCulture);
            }
        }
        
        public static string msgErreurEtl {
            get {
                return ResourceManager.GetString("msgErreurEtl", resourceCulture);
            }
        }
        
        public static string msgFichierInexistant {
            get {
                return ResourceManager.GetString("msgFichierInexistant", resourceCulture);
            }
        }
        
        public static string msgNombreParametresInvalide {
            get {
                return ResourceManager.GetString("msgNombreParametresInvalide", resourceCulture);
            }
        }
        
        public static string msgParametresInvalide {
            get {
                return ResourceManager.GetString("msgParametresInvalide", resourceCulture);
            }
        }
        
        public static string niveauFacture {
            get {
                return ResourceManager.GetString("niveauFacture", resourceCulture);
            }
        }
        
        public static string niveauHistoriqueNonApplicable {
            get {
                return ResourceManager.GetString("niveauHistoriqueNonApplicable", resourceCulture);
            }
        }
        
        public static string niveauHistoriquePatient {
            get {
                return ResourceManager.GetString("niveauHistoriquePatient", resourceCulture);
            }
        }
        
        public static string niveauHistoriquePatientComplet {
            get {
                return ResourceManager.GetString("niveauHistoriquePatientComplet", resourceCulture);
            }
        }
        
        public static string niveauHistoriqueProfessionnel {
            get {
                return ResourceManager.GetString("niveauHistoriqueProfessionnel", resourceCulture);
            }
        }
        
        public static string niveauHistoriqueSpecialiteMedicale {
            get {
                return ResourceManager.GetString("niveauHistoriqueSpecialiteMedicale", resourceCulture);
            }
        }
        
        public static string niveauLigneFacture {
            get {
                return ResourceManager.GetString("niveauLigneFacture", resourceCulture);
            }
        }
        
        public static string sexeFeminim {
            get {
                return ResourceManager.GetString("sexeFeminim", resourceCulture);
            }
        }
        
        public static string sexeInconnu {
            get {
                return ResourceManager.GetString("sexeInconnu", resourceCulture);
            }
        }
        
        public static string sexeMasculin {
            get {
                return ResourceManager.GetString("sexeMasculin", resourceCulture);
            }
        }
        
        public static string transformationEnCours {
            get {
                return ResourceManager.GetString("transformationEnCours", resourceCulture);
            }
        }
        
        public static string typeFactureServicesDentaireChirurgienBuccal {
            get {
                return ResourceManager.GetString("typeFactureServicesDentaireChirurgienBuccal", resourceCulture);
            }
        }
        
        public static string typeFactureServicesDentaireChirurgienDentiste {
            get {
                return ResourceManager.GetString("typeFactureServicesDentaireChirurgienDentiste", resourceCulture);
            }
        }
        
        public static string typeFactureServicesMedicauxOmni {
            get {
                return ResourceManager.GetString("typeFactureServicesMedicauxOmni", resourceCulture);
            }
        }

        public static string typeFactureServicesMedicauxSpecialiste {
            get {
                return ResourceManager.GetString("typeFactureServicesMedicauxSpecialiste", resourceCulture);
            }
        }
    }
}
