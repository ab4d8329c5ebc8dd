using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Properties;
using System.Collections.Generic;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    /// <summary>
    /// Entite de condition pratique mixte du professionnel concerné
    /// </summary>
    public class ConditionPratiqueMixte
    {
        /// <summary>
        /// Condition pratique mixte santé et sécurité au travail pour la multiclinique hors frontière
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_SANTE_SECURITE_TRAVAIL_MX_HF = "060";

        /// <summary>
        /// Condition pratique mixte santé publique pour la multiclinique hors frontière
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_SANTE_PUBLIQUE_MX_HF = "061";

        /// <summary>
        /// Condition pratique mixte prise en charge et suivi de la clientèle du programme jeunesse CLSC pour la multiclinique hors frontière
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_PRISE_CHARGE_SUIVI_CLIENTELE_PROGRAMME_JEUNESSE_CLSC_MX_HF = "062";

        /// <summary>
        /// Condition pratique mixte interruption volontaire de grossesse CLSC pour la multiclinique hors frontière
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_INTERRUPTION_VOLONTAIRE_GROSSESSE_CLSC_MX_HF = "063";

        /// <summary>
        /// Condition pratique mixte UMF, CLSC ou CH pour la multiclinique hors frontière
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_UMF_CLSC_OU_CH_MX_HF = "064";

        /// <summary>
        /// Condition pratique mixte programmme soutien domicile et soutien domicile soins palliatifs pour la multiclinique hors frontière
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_PROGRAMME_SOUTIEN_DOMICILE_ET_SOUTIEN_DOMICILE_SOINS_PALLIATIFS_MX_HF = "065";

        /// <summary>
        /// Condition pratique mixte psychiatrie soins psychiatriques pour la multiclinique hors frontière
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_PSYCHIATRIE_SOINS_PSYCHIATRIQUES_MX_HF = "067";

        /// <summary>
        /// Condition pratique mixte gériatrie pour la multiclinique hors frontière
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_GERIATRIE_MX_HF = "068";

        /// <summary>
        /// Condition pratique mixte soins palliatifs pour la multiclinique hors frontière
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_SOINS_PALLIATIFS_MX_HF = "069";

        /// <summary>
        /// Condition pratique mixte longue durée pour la multiclinique hors frontière
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_LONGUE_DUREE_MX_HF = "070";

        /// <summary>
        /// Condition pratique mixte santé et sécurité au travail pour la multiclinique
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_SANTE_SECURITE_TRAVAIL_MX = "090";

        /// <summary>
        /// Condition pratique mixte santé publique pour la multiclinique
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_SANTE_PUBLIQUE_MX = "091";

        /// <summary>
        /// Condition pratique mixte prise en charge et suivi de la clientèle du programme jeunesse CLSC pour la multiclinique
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_PRISE_CHARGE_SUIVI_CLIENTELE_PROGRAMME_JEUNESSE_CLSC_MX = "092";

        /// <summary>
        /// Condition pratique mixte interruption volontaire de grossesse CLSC pour la multiclinique
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_INTERRUPTION_VOLONTAIRE_GROSSESSE_CLSC_MX = "093";

        /// <summary>
        /// Condition pratique mixte UMF, CLSC ou CH pour la multiclinique
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_UMF_CLSC_OU_CH_MX = "094";

        /// <summary>
        /// Condition pratique mixte programmme soutien domicile et soutien domicile soins palliatoris pour la multiclinique
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_PROGRAMME_SOUTIEN_DOMICILE_ET_SOUTIEN_DOMICILE_SOINS_PALLIATIFS_MX = "095";

        /// <summary>
        /// Condition pratique mixte psychiatrie soins psychiatriques pour la multiclinique
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_PSYCHIATRIE_SOINS_PSYCHIATRIQUES_MX = "097";

        /// <summary>
        /// Condition pratique mixte gériatrie pour la multiclinique
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_GERIATRIE_MX = "098";

        /// <summary>
        /// Condition pratique mixte soins palliatis pour la multiclinique
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_SOINS_PALLIATIFS_MX = "099";

        /// <summary>
        /// Condition pratique mixte longue durée pour la multiclinique
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_LONGUE_DUREE_MX = "100";

        /// <summary>
        ///  Condition pratique mixte soins physiques clinique psychiatrie HF
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_SOINS_PHYSIQUES_PSYCHIATRIE_MX_HF = "C3HFMX";

        /// <summary>
        ///  Condition pratique mixte soins physiques clinique psychiatrie
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_SOINS_PHYSIQUES_PSYCHIATRIE_MX = "C3MX";

        /// <summary>
        ///  Condition pratique mixte soins ambulatoires clinique oncologie ou maladies du sein HF
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_SOINS_AMBULATOIRES_CLINIQUE_ONCOLOGIE_OU_MALADIES_SEIN_MX_HF = "C5HFMX";

        /// <summary>
        ///  Condition pratique mixte soins ambulatoires clinique oncologie ou maladies du sein
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_SOINS_AMBULATOIRES_CLINIQUE_ONCOLOGIE_OU_MALADIES_SEIN_MX = "C5MX";

        /// <summary>
        ///  Condition pratique mixte soins ambulatoires clinique douleur HF
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_SOINS_AMBULATOIRES_CLINIQUE_DOULEUR_MX_HF = "C6HFMX";

        /// <summary>
        ///  Condition pratique mixte soins ambulatoires clinique douleur
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_SOINS_AMBULATOIRES_CLINIQUE_DOULEUR_MX = "C6MX";

        /// <summary>
        ///  Condition pratique mixte services de réadaptation HF
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_SERVICES_READAPTATION_MX_HF = "E1HFMX";

        /// <summary>
        ///  Condition pratique mixte services de réadaptation
        /// </summary>
        public const string CONDITIONPRATIQUEMIXTE_SERVICES_READAPTATION_MX = "E1MX";

        /// <summary>
        /// Code de la condition pratique mixte
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Descritpion de la condition pratique mixte
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Retourne la liste des conditions pratiques mixtes
        /// </summary>
        public static List<ConditionPratiqueMixte> ConditionsPratiqueMixte()
        {
            var conditions = new List<ConditionPratiqueMixte>();

            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_SANTE_SECURITE_TRAVAIL_MX_HF, Description = Resources.conditionPratiqueMixteSanteSecuriteTravailMxHf });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_SANTE_PUBLIQUE_MX_HF, Description = Resources.conditionPratiqueMixteSantePubliqueMxHf });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_PRISE_CHARGE_SUIVI_CLIENTELE_PROGRAMME_JEUNESSE_CLSC_MX_HF, Description = Resources.conditionPratiqueMixtePriseChargeSuiviClienteleProgrammeJeunesseClscMxHf });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_INTERRUPTION_VOLONTAIRE_GROSSESSE_CLSC_MX_HF, Description = Resources.conditionPratiqueMixteInterruptionVolontaireGrossesseClscMxHf });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_UMF_CLSC_OU_CH_MX_HF, Description = Resources.conditionPratiqueMixteUmfClscOuChMxHf });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_PROGRAMME_SOUTIEN_DOMICILE_ET_SOUTIEN_DOMICILE_SOINS_PALLIATIFS_MX_HF, Description = Resources.conditionPratiqueMixteProgrammeSoutienDomicileEtSoutienDomicileSoinsPalliatifsHf });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_PSYCHIATRIE_SOINS_PSYCHIATRIQUES_MX_HF, Description = Resources.conditionPratiqueMixtePsychiatrieSoinsPsychiatriquesMxHf });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_GERIATRIE_MX_HF, Description = Resources.conditionPratiqueGeriatrieMxHf });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_SOINS_PALLIATIFS_MX_HF, Description = Resources.conditionPratiqueMixteSoinsPalliatifsMxHf });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_LONGUE_DUREE_MX_HF, Description = Resources.conditionPratiqueMixteLongueDureeMxHf });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_SANTE_SECURITE_TRAVAIL_MX, Description = Resources.conditionPratiqueMixteSanteSecuriteTravailMx });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_SANTE_PUBLIQUE_MX, Description = Resources.conditionPratiqueMixteSantePubliqueMx });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_PRISE_CHARGE_SUIVI_CLIENTELE_PROGRAMME_JEUNESSE_CLSC_MX, Description = Resources.conditionPratiqueMixtePriseChargeSuiviClienteleProgrammeJeunesseClscMx });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_INTERRUPTION_VOLONTAIRE_GROSSESSE_CLSC_MX, Description = Resources.conditionPratiqueMixteInterruptionVolontaireGrossesseClscMx });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_UMF_CLSC_OU_CH_MX, Description = Resources.conditionPratiqueMixteUmfClscOuChMx });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_PROGRAMME_SOUTIEN_DOMICILE_ET_SOUTIEN_DOMICILE_SOINS_PALLIATIFS_MX, Description = Resources.conditionPratiqueMixteProgrammeSoutienDomicileEtSoutienDomicileSoinsPalliatifsTh });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_PSYCHIATRIE_SOINS_PSYCHIATRIQUES_MX, Description = Resources.conditionPratiqueMixtePsychiatrieSoinsPsychiatriquesMx });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_GERIATRIE_MX, Description = Resources.conditionPratiqueGeriatrieMx });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_SOINS_PALLIATIFS_MX, Description = Resources.conditionPratiqueMixteSoinsPalliatifsMx });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_LONGUE_DUREE_MX, Description = Resources.conditionPratiqueMixteLongueDureeMx });

            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_SOINS_PHYSIQUES_PSYCHIATRIE_MX_HF, Description = Resources.conditionPratiqueMixteSoinsPhysiquesPsychiatrieMxHf });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_SOINS_PHYSIQUES_PSYCHIATRIE_MX, Description = Resources.conditionPratiqueMixteSoinsPhysiquesPsychiatrieMx });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_SOINS_AMBULATOIRES_CLINIQUE_ONCOLOGIE_OU_MALADIES_SEIN_MX_HF, Description = Resources.conditionPratiqueMixteSoinsAmbulatoiresCliniqueOncologieOuMaladiesSeinMxHf });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_SOINS_AMBULATOIRES_CLINIQUE_ONCOLOGIE_OU_MALADIES_SEIN_MX, Description = Resources.conditionPratiqueMixteSoinsAmbulatoiresCliniqueOncologieOuMaladiesSeinMx });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_SOINS_AMBULATOIRES_CLINIQUE_DOULEUR_MX_HF, Description = Resources.conditionPratiqueMixteSoinsAmbulatoiresCliniqueDouleurMxHf });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_SOINS_AMBULATOIRES_CLINIQUE_DOULEUR_MX, Description = Resources.conditionPratiqueMixteSoinsAmbulatoiresCliniqueDouleurMx });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_SERVICES_READAPTATION_MX_HF, Description = Resources.conditionPratiqueMixteServicesReadaptationMxHf });
            conditions.Add(new ConditionPratiqueMixte { Code = ConditionPratiqueMixte.CONDITIONPRATIQUEMIXTE_SERVICES_READAPTATION_MX, Description = Resources.conditionPratiqueMixteServicesReadaptationMx });

            return conditions;
        }
    }
}
