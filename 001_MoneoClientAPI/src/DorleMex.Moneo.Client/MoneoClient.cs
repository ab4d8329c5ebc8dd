/*
 * Acts as the COM-visible entry point of the client: it forces TLS 1.2, creates the Moneo,
 * validation and reference controllers, and configures the static AutoMapper maps between the
 * common models and the client models. After construction, Initialiser authenticates to the Moneo
 * API and then to the Dorlemex API. Each authentication failure is recorded in a flag with its
 * error text instead of being thrown. The validation controller receives the same init arguments
 * and status journal. Because the arguments object may be updated with the server validation
 * version first, the order of the steps in Initialiser matters.
 */
using AutoMapper;
using DorleMex.Moneo.Client.Controleur;
using DorleMex.Moneo.Client.Controleur.Interface;
using DorleMex.Moneo.Client.Interface;
using DorleMex.Moneo.Client.Model;
using DorleMex.Moneo.Client.Model.Regles;
using DorleMex.Moneo.Client.Model.Validation;
using DorleMex.Moneo.Commun.DataSource.Reponse;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Regles;
using DorleMex.Moneo.Commun.Utils;
using ValidationModel = DorleMex.Moneo.Commun.Model.Validation;
using ValidationCommunModel = DorleMex.Moneo.Validation.Commun.Model;
using System.Net;
using System.Runtime.InteropServices;
using V1Model = DorleMex.Moneo.Commun.Model.v1;
using DorleMex.Moneo.Client.Properties;
using ClientDataSourceReponse = DorleMex.Moneo.Client.DataSource.Reponse;


namespace DorleMex.Moneo.Client
{
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM callers reach members only
    /// through the implemented interface IMoneoClient; the fixed Guid keeps the COM class
    /// identifier the same across builds.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5DD9E980-C6EA-4F52-9DFB-DC8094811D0B")]
    [ComVisible(true)]
    public class MoneoClient : IMoneoClient
    {
        #region Constructeur.        

        /// <summary>
        /// Status journal shared with the validation controller: the same instance is passed to
        /// ValidationControleur.Initialiser, and the public Statut property reads its Statut, so
        /// anything written there becomes visible to the caller.
        /// </summary>
        private JournalUtils _journalStatutInitialisation;

        /// <summary>
        /// Used only when the referential function is enabled in Initialiser;
        /// MajReferencesEstActive reports true only while this controller holds a valid token.
        /// </summary>
        private ReferenceControleur _referenceControleur;
        /// <summary>
        /// Contructeur de Moneo.Client.
        /// </summary>
        public MoneoClient()
        {
            // Assigns rather than adds, so the whole process is limited to TLS 1.2 for connections
            // that go through ServicePointManager; it is set before any controller is created so
            // their later calls use it.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            this._journalStatutInitialisation = new JournalUtils();
            // The initial status is set before the journal is handed to any controller, so Statut
            // never returns an unset value after construction.
            this._journalStatutInitialisation.Statut = Resource.InitialisationEnCours;

            this._referenceControleur = new ReferenceControleur();

            MoneoControleur = new MoneoControleur();
            ValidationControleur = new ValidationControleur();

            // Runs on every construction; since the AutoMapper configuration is static, creating a
            // second MoneoClient rebuilds the maps for the whole process.
            this.InitialiserMapper();
        }

        /// <summary>
        /// Initialise le controlleur.
        /// </summary>
        /// <param name="arguments">Arguments d'initialisation.</param>
        public void Initialiser(MoneoClientInitArguments arguments)
        {
            // With a null Credential nothing is done: Credential stays null, no authentication or
            // validation initialisation happens and both failure flags stay false; a null
            // arguments object throws here.
            if (arguments.Credential != null)
            {
                Credential = arguments.Credential;

                #region Authentification moneo

                try
                {
                    // An empty or missing token means a new one is requested; a supplied token is
                    // reused as is. A null MoneoCredential makes Token null, which takes the first
                    // branch and passes null to ObtenirJetonAuthentification.
                    if(string.IsNullOrEmpty(Credential?.MoneoCredential?.Token))
                    {
                        MoneoControleur.ObtenirJetonAuthentification(Credential?.MoneoCredential);
                    }
                    else
                    {
                        MoneoControleur.InitialiserJetonAuthentification(Credential?.MoneoCredential);
                    }
                    // The server's current validation version is written back into the caller's
                    // arguments object, so the ValidationControleur.Initialiser call further down
                    // sees it; this must stay before that call. A null Validations throws and is
                    // recorded as a Moneo authentication failure.
                    if(arguments.FonctionValidationMoneoEstActive)
                    {
                        ClientDataSourceReponse.GetSystemeParametreReponse paramSystemeMoneo = MoneoControleur.GetSystemeParametre();
                        arguments.ValidationVersionServeur = paramSystemeMoneo.Validations.VersionCourante;
                    }
                }
                catch (System.Exception ex)
                {
                    // Any exception in this block, including one from GetSystemeParametre, lands
                    // here; initialisation continues, and ValidationVersionServeur then keeps
                    // whatever value the caller supplied.
                    MoneoApiAuthentificationFailed = true;
                    // ToString keeps the exception type, message and stack trace, not only the
                    // message.
                    MoneoApiAuthentificationFailedErrorMessage = ex.ToString();
                }

                #endregion

                #region Initialisation fonctions moneo

                // Runs whether or not Moneo authentication succeeded, and sits outside any try
                // block, so an exception from the validation initialisation propagates to the
                // caller of Initialiser.
                if (arguments.FonctionValidationMoneoEstActive)
                {
                    //Intialiser ValidationMoneo.
                    ValidationControleur.Initialiser(arguments, _journalStatutInitialisation);
                }

                #endregion

                #region Authentification Dorlemex

                // Independent of the Moneo outcome. A failure in obtaining the token or in
                // Initialiser sets the same Dorlemex flags, so if the token was obtained but
                // Initialiser threw, the flag is set while MajReferencesEstActive can still be
                // true.
                try
                {
                    if (arguments.FonctionReferentielMoneoEstActive)
                    {
                        //Authentifier auprès le serveur
                        _referenceControleur.ObtenirJetonAuthentification(Credential?.DorlemexCredential);
                        //Initialiser MAJ.
                        _referenceControleur.Initialiser(arguments);
                    }
                }
                catch (System.Exception ex)
                {
                    // Like the Moneo branch, the error is stored rather than rethrown, so callers
                    // must check this flag after Initialiser returns.
                    DorlemexApiAuthentificationFailed = true;
                    DorlemexApiAuthentificationFailedErrorMessage = ex.ToString();
                }

                #endregion
            }
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Initialise les mappping AutoMapper.
        /// </summary>
        private void InitialiserMapper()
        {
            // Clears any existing static configuration before Initialize, so building another
            // client replaces the maps rather than combining them with earlier ones.
            Mapper.Reset();
            Mapper.Initialize(config =>
            {
                // ReverseMap also creates the client-to-common direction, so objects can be
                // converted back when sent to the common layer.
                config.CreateMap<DorleMex.Moneo.Commun.Model.SecteurActivite, Model.SecteurActivite>().ReverseMap();
                // The nested SecteurActivite is converted with the map declared on the line above;
                // nested members in this configuration need their own element map registered in
                // the same Initialize call.
                config.CreateMap<DorleMex.Moneo.Commun.Model.LieuDispensation, Model.LieuDispensation>()
                    .ForMember(dest => dest.SecteurActivite, conf => conf.MapFrom(src => src.SecteurActivite)).ReverseMap();
                config.CreateMap<DorleMex.Moneo.Commun.Model.CodeVulnerabilite, Model.CodeVulnerabilite>().ReverseMap();
                config.CreateMap<DorleMex.Moneo.Commun.Model.Particularite, Model.Particularite>().ReverseMap();
                config.CreateMap<DorleMex.Moneo.Commun.Model.Representant, Model.Representant>().ReverseMap();
                config.CreateMap<DorleMex.Moneo.Commun.Model.PatientInscription, Model.PatientInscription>()
                    .ForMember(dest => dest.MedecinFamille, conf => conf.MapFrom(src => src.MedecinFamille))
                    .ForMember(dest => dest.LieuSuiviPriseCharge, conf => conf.MapFrom(src => src.LieuSuiviPriseCharge)).ReverseMap();

                config.CreateMap<DorleMex.Moneo.Commun.Model.Patient, Model.Patient>()
                    .ForMember(dest => dest.Inscription, conf => conf.MapFrom(src => src.Inscription)).ReverseMap();

                // One-way only: a v1 Patient can become a client Patient, but there is no map back
                // to the v1 type.
                config.CreateMap<V1Model.Patient, Model.Patient>();

                config.CreateMap<DorleMex.Moneo.Commun.Model.PersonneAutreQuePatient, Model.PersonneAutreQuePatient>().ReverseMap();

                config.CreateMap<DorleMex.Moneo.Commun.Model.CodeFacturation, Model.CodeFacturation>()
                    .ForMember(dest => dest.SpecialiteMedicale, conf => conf.MapFrom(src => src.SpecialiteMedicale))
                    .ForMember(dest => dest.ElementsMesurable, conf => conf.MapFrom(src => src.ElementsMesurable)).ReverseMap();

                config.CreateMap<DorleMex.Moneo.Commun.Model.ElementMesurable, Model.ElementMesurable>().ReverseMap();

                config.CreateMap<DorleMex.Moneo.Commun.Model.ElementContexte, Model.ElementContexte>().ReverseMap();
                // Two common types map to the same client ElementContexte, both with ReverseMap,
                // so the direction taken from a client ElementContexte depends on the destination
                // type named in the Map call.
                config.CreateMap<DorleMex.Moneo.Commun.Model.Validation.ElementContexte, Model.ElementContexte>().ReverseMap();

                // Both types belong to the common model; this one-way map copies a billing code
                // into its validation variant without going through the client model.
                config.CreateMap<DorleMex.Moneo.Commun.Model.CodeFacturation, DorleMex.Moneo.Commun.Model.CodeFacturationValidation>();

                // One-way: suggestions are only ever converted from the common model to the client
                // model, with nested patient, billing codes and context items using the maps
                // above.
                config.CreateMap<DorleMex.Moneo.Commun.Model.Validation.Suggestion, Model.Validation.Suggestion>()
                    .ForMember(dest => dest.Patient, conf => conf.MapFrom(src => src.Patient))
                    .ForMember(dest => dest.CodesFacturation, conf => conf.MapFrom(src => src.CodesFacturation))
                    .ForMember(dest => dest.ElementsContexte, conf => conf.MapFrom(src => src.ElementsContexte));

                    

                // Also one-way; it is used by the Validation member of the rule map in the Regles
                // region below.
                config.CreateMap<DorleMex.Moneo.Commun.Model.Validation.Validation, Model.Validation.Validation>();

                config.CreateMap<DorleMex.Moneo.Commun.Model.SpecialiteMedicale, Model.SpecialiteMedicale>().ReverseMap();

                config.CreateMap<DorleMex.Moneo.Commun.Model.Professionnel, Model.Professionnel>()
                    .ForMember(dest => dest.SpecialiteMedicale, conf => conf.MapFrom(src => src.SpecialiteMedicale)).ReverseMap();

                config.CreateMap<DorleMex.Moneo.Commun.Model.MessageExplicatif, Model.MessageExplicatif>().ReverseMap();

                config.CreateMap<DorleMex.Moneo.Commun.Model.FactureRecevabilite, Model.FactureRecevabilite>()
                     .ForMember(dest => dest.MessagesExplicatifs, conf => conf.MapFrom(src => src.MessagesExplicatifs)).ReverseMap();

                config.CreateMap<DorleMex.Moneo.Commun.Model.Diagnostic, Model.Diagnostic>().ReverseMap();

                config.CreateMap<DorleMex.Moneo.Commun.Model.ProfessionnelReferant, Model.ProfessionnelReferant>()
                    .ForMember(dest => dest.SpecialiteMedicale, conf => conf.MapFrom(src => src.SpecialiteMedicale)).ReverseMap();

                config.CreateMap<DorleMex.Moneo.Commun.Model.ProfessionnelReference, Model.ProfessionnelReference>()
                    .ForMember(dest => dest.ProfessionnelReferant, conf => conf.MapFrom(src => src.ProfessionnelReferant)).ReverseMap();

                config.CreateMap<DorleMex.Moneo.Commun.Model.SurfaceDent, Model.SurfaceDent>().ReverseMap();
                config.CreateMap<DorleMex.Moneo.Commun.Model.CombinaisonSurfaceDent, Model.CombinaisonSurfaceDent>().ReverseMap();
                config.CreateMap<DorleMex.Moneo.Commun.Model.NumeroDent, Model.NumeroDent>().ReverseMap();
                config.CreateMap<DorleMex.Moneo.Commun.Model.RaisonTraitementDentaire, Model.RaisonTraitementDentaire>().ReverseMap();
                config.CreateMap<DorleMex.Moneo.Commun.Model.TypeRaisonTraitementDentaire, Model.TypeRaisonTraitementDentaire>().ReverseMap();
                config.CreateMap<DorleMex.Moneo.Commun.Model.SiteTraitementDentaire, Model.SiteTraitementDentaire>().ReverseMap();
                config.CreateMap<DorleMex.Moneo.Commun.Model.TypeSiteTraitementDentaire, Model.TypeSiteTraitementDentaire>().ReverseMap();
                config.CreateMap<DorleMex.Moneo.Commun.Model.DetailFactureLigneDentiste, Model.DetailFactureLigneDentiste>().ReverseMap();

                config.CreateMap<DorleMex.Moneo.Commun.Model.FactureLigne, Model.FactureLigne>()
                    .ForMember(dest => dest.CodeFacturation, conf => conf.MapFrom(src => src.CodeFacturation))
                    .ForMember(dest => dest.ElementsContextes, conf => conf.MapFrom(src => src.ElementsContextes))
                    .ForMember(dest => dest.LieuReference, conf => conf.MapFrom(src => src.LieuReference))
                    .ForMember(dest => dest.ReferenceProfessionnel, conf => conf.MapFrom(src => src.ReferenceProfessionnel)).ReverseMap();

                // The forward map skips destination properties whose setter is not accessible
                // instead of failing on them; nested invoice parts use the element maps declared
                // above.
                config.CreateMap<DorleMex.Moneo.Commun.Model.Facture, Model.Facture>()
                    .ForMember(dest => dest.Professionnel, conf => conf.MapFrom(src => src.Professionnel))
                    .ForMember(dest => dest.Patient, conf => conf.MapFrom(src => src.Patient))
                    .ForMember(dest => dest.LieuDispensation, conf => conf.MapFrom(src => src.LieuDispensation))
                    .ForMember(dest => dest.Recevabilite, conf => conf.MapFrom(src => src.Recevabilite))
                    .ForMember(dest => dest.PersonnesAutreQuePatient, conf => conf.MapFrom(src => src.PersonnesAutreQuePatient))
                    .ForMember(dest => dest.LignesFacture, conf => conf.MapFrom(src => src.LignesFacture))
                    .ForMember(dest => dest.Diagnostics, conf => conf.MapFrom(src => src.Diagnostics))
                    .IgnoreAllPropertiesWithAnInaccessibleSetter()
                    .ReverseMap();

                // Element maps for the system parameter response further down; none of them has a
                // reverse direction.
                config.CreateMap<ValidationModel.ValidationVersion, Model.Validation.ValidationVersion>();
                config.CreateMap<DorleMex.Moneo.Commun.Model.VersionApplication, Model.VersionApplication>();
                config.CreateMap<DorleMex.Moneo.Commun.Model.FonctionPermise, Model.FonctionPermise>();

                #region Regles
                config.CreateMap<DorleMex.Moneo.Validation.Commun.Model.ValidationExclue, Model.Validation.ValidationExclue>().ReverseMap();

                // Flattens a broken rule into plain fields. Example: with Validation null and
                // Exception null, NumeroValidation and MessageException both become empty strings
                // instead of causing a null dereference. No reverse map exists.
                config.CreateMap<DorleMex.Moneo.Commun.Model.Regles.RegleEnfreinteValidation, Model.Regles.RegleEnfreinteValidation>()
                    .ForMember(dest => dest.NumeroValidation, conf => conf.MapFrom(src => src.Validation != null ? src.Validation.Numero : string.Empty))
                    .ForMember(dest => dest.NomValidation, conf => conf.MapFrom(src => src.Nom))
                    .ForMember(dest => dest.MessageValidation, conf => conf.MapFrom(src => src.Message))
                    .ForMember(dest => dest.MessageException, conf => conf.MapFrom(src => src.Exception != null ? src.Exception.Message : string.Empty))
                    .ForMember(dest => dest.Propriete, conf => conf.MapFrom(src => src.Propriete))
                    .ForMember(dest => dest.Suggestion, conf => conf.MapFrom(src => src.Suggestion))
                    .ForMember(dest => dest.Validation, conf => conf.MapFrom(src => src.Validation))
                    .ForMember(dest => dest.TexteConfirmation, conf => conf.MapFrom(src => src.TexteConfirmation))                   
                    .ForMember(dest => dest.ExclusionPermise, conf => conf.MapFrom(src => src.ExclusionPermise));

                #endregion

                #region ResultatValidation

                // NiveauHistoriqueRequis is exposed as its ToString text in
                // StrNiveauHistoriqueRequis; exception details are reduced to the message, or an
                // empty string when there is no exception.
                config.CreateMap<ValidationCommunModel.ResultatCommandValidation, ResultatValidation>()
                    .ForMember(dest => dest.StrNiveauHistoriqueRequis, conf => conf.MapFrom(src => src.NiveauHistoriqueRequis.ToString()))
                    .ForMember(dest => dest.MessageValidation, conf => conf.MapFrom(src => src.Message))
                    .ForMember(dest => dest.MessageException, conf => conf.MapFrom(src => src.Exception != null? src.Exception.Message : string.Empty))
                    .ForMember(dest => dest.ReglesEnfreintes, conf => conf.MapFrom(src => src.ReglesEnfreintes));

                #endregion

                #region GetFacturesReponse.

                // Response wrappers rely on the Facture map above for their list items; as with
                // Facture, destination properties without an accessible setter are skipped.
                config.CreateMap<DorleMex.Moneo.Commun.DataSource.Reponse.GetFacturesReponse, ClientDataSourceReponse.GetFacturesReponse>()
                    .ForMember(dest => dest.Factures, conf => conf.MapFrom(src => src.Factures))
                    .IgnoreAllPropertiesWithAnInaccessibleSetter();
                #endregion

                #region GetPatientsReponse.

                config.CreateMap<DorleMex.Moneo.Commun.DataSource.Reponse.GetPatientsReponse, ClientDataSourceReponse.GetPatientsReponse>()
                     .ForMember(dest => dest.Patients, conf => conf.MapFrom(src => src.Patients));
                #endregion

                #region GetSystemeParametreReponse.                    

                // Produces the response type read in Initialiser, where
                // Validations.VersionCourante is taken from the result of GetSystemeParametre.
                config.CreateMap<DorleMex.Moneo.Commun.DataSource.Reponse.GetSystemeParametreReponse, ClientDataSourceReponse.GetSystemeParametreReponse>()
                     .ForMember(dest => dest.Versions, conf => conf.MapFrom(src => src.Versions))
                     .ForMember(dest => dest.FonctionsPermise, conf => conf.MapFrom(src => src.FonctionsPermise));
               
                #endregion

                #region Model Client => Model Validation

                // Maps run the other way here, from the client model to the validation model, so
                // context built by the caller can be handed to the validation layer; none of them
                // is reversible.
                config.CreateMap<Model.Validation.ContexteInscription, ValidationCommunModel.ContexteInscription>();

                config.CreateMap<Model.Validation.ContexteRemunerationMixte, ValidationCommunModel.ContexteRemunerationMixte>()
                    .ForMember(dest => dest.PeriodesMixtes, conf => conf.MapFrom(src => src.PeriodesMixtes));

                // Nested members such as Facture and HistoriqueFacture are converted with the maps
                // declared earlier in this configuration, so those maps must stay registered in
                // the same Initialize call.
                config.CreateMap<Model.Validation.ContexteValidation, ValidationCommunModel.ContexteValidation>()
                  .ForMember(dest => dest.ContexteInscription, conf => conf.MapFrom(src => src.ContexteInscription))
                  .ForMember(dest => dest.ContexteRemunerationMixte, conf => conf.MapFrom(src => src.ContexteRemunerationMixte))
                  .ForMember(dest => dest.Facture, conf => conf.MapFrom(src => src.Facture))
                  .ForMember(dest => dest.HistoriqueFacture, conf => conf.MapFrom(src => src.HistoriqueFacture))
                  .ForMember(dest => dest.Portee, conf => conf.MapFrom(src => src.Portee))
                  .ForMember(dest => dest.Validations, conf => conf.MapFrom(src => src.Validations));

                #endregion
            });
        }

        #endregion

        #region Propriété publique

        /// <summary>
        /// Obtient le contrôleur de Moneo.
        /// </summary>
        public IMoneoControleur MoneoControleur { get; }

        /// <summary>
        /// Obtient le contrôleur de la validation.
        /// </summary>
        public IValidationControleur ValidationControleur { get; }

        /// <summary>
        /// Obtient les crédentials fonctionnels.
        /// </summary>
        public Credential Credential { get;  private set; }

        /// <summary>
        /// Obtient le statut de l'initiaalisation.
        /// </summary>
        public string Statut => this._journalStatutInitialisation.Statut;

        /// <summary>
        /// Obtient les MAJ sont activé.
        /// </summary>
        public bool MajReferencesEstActive => this._referenceControleur != null && _referenceControleur.JetonEstValide;

        /// <summary>
        /// Verifie si l'authentification à Dorlemex API a fail.
        /// </summary>
        public bool DorlemexApiAuthentificationFailed { get; set; }

        /// <summary>
        /// Verifie si l'authentification à Moneo API a fail.
        /// </summary>
        public bool MoneoApiAuthentificationFailed { get; set; }

        /// <summary>
        /// Informations sur l'échec de l'authentification à Dorlemex API.
        /// </summary>
        public string DorlemexApiAuthentificationFailedErrorMessage { get; set; }
        /// <summary>
        /// Informations sur l'échec de l'authentification à Moneo API.
        /// </summary>
        public string MoneoApiAuthentificationFailedErrorMessage { get; set; }

        #endregion
    }
}
