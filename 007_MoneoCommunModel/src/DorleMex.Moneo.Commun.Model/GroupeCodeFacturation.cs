/*
 * Groups billing codes under a name and a description. The string constants give the group names.
 * GroupesCodeFacturation builds a new list of groups that pairs those names with descriptions read
 * from the Resources class and leaves each group's CodesFacturation unset. AnyCodeFacturation
 * tests whether a given code belongs to a group by comparing Code values. For Json.NET, the
 * JsonProperty attributes fix the keys "nom", "description" and "codesFacturation"; the constants
 * and methods are not serialized.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Properties;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model
{
    public class GroupeCodeFacturation
    {
        /// <summary>
        /// Group names stored in Nom. The identifiers are uppercase, but only the camelCase string
        /// value ends up in Nom, so code that matches a group by name must use the string value.
        /// </summary>
        public const string GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_B_CONSULTATION_EXAMEN_VISITE = "omniConsultationExamenVisite";
        public const string GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_C_ACTES_DIAGNOSTIQUES_THERAPEUTIQUES = "omniActesDiagnostiquesTherapeutiques";
        public const string GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_D_ANESTHESIE_REANIMATION = "omniAnesthesieReanimation";
        public const string GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_F_PEAU_PHANERES_TISSU_CELLULAIRES_SOUS_CUTANE = "omniPeauPhaneresTissuCellulairesSousCutane";
        public const string GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_G_APPAREIL_MUSCULO_SQUELETTIQUE = "omniAppareilMusculoSquelettique";
        public const string GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_H_SYSTEME_RESPIRATOIRE = "omniSystemeRespiratoire";
        public const string GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_J_SYSTEME_CARDIAQUE_VEINES_VARICES_ULCERES_VARIQUEUX = "omniSystemeCardiaqueVeinesVaricesUlceresVariqueux";
        public const string GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_L_SYSTEME_DIGESTIF = "omniSystemeDigestif";
        public const string GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_N_APPAREIL_GENITAL_MALE_CANAL_DEFERENT = "omniAppareilGenitalMaleCanalDeferent";
        public const string GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_P_GYNECOLOGIE = "omniGynecologie";
        public const string GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_Q_OBSTETRIQUE = "omniObstetrique";
        public const string GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_R_APPAREIL_GLANDULAIRE = "omniAppareilGlandulaire";
        public const string GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_T_APPAREIL_VISUEL = "omniAppareilVisuel";
        public const string GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_U_APPAREIL_AUDITIF = "omniAppareilAuditif";
        public const string GROUPECODEFACTURATION_OMNIPRATICIEN_FACTURABLE_REMUNERATION_MIXTE = "omniFacturableRemunerationMixte";
        public const string GROUPECODEFACTURATION_OMNIPRATICIEN_PLATEAU_CHIRURGIE = "omniPlateauChirurgie";
        public const string GROUPECODEFACTURATION_OMNIPRATICIEN_REMUNERATION_MIXTE_SECTEURS_PRATIQUE_DESIGNES = "omniRemunerationMixteSecteursPratiqueDesignes";
        public const string GROUPECODEFACTURATION_SPECIALISTE_FACTURABLE_REMUNERATION_MIXTE = "specFacturableRemunerationMixte";
        public const string GROUPECODEFACTURATION_SPECIALISTE_PROCEDES_DIAGNOSTIQUES_THERAPEUTIQUES = "specProcedesDiagnostiquesTherapeutiques";
        public const string GROUPECODEFACTURATION_FORFAIT_OU_AUTRES = "forfaitOuAutre";

        /// <summary>
        /// When a group comes from GroupesCodeFacturation, Nom holds one of the string constants
        /// above, and Description holds the matching Resources text.
        /// </summary>
        [DataMember(Name = "nom", IsRequired = false), JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }

        [DataMember(Name = "description", IsRequired = false), JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Virtual, so a subclass can override the list property. It has a JsonProperty but no
        /// DataMember, unlike Nom and Description. It is null until assigned, and
        /// AnyCodeFacturation then reports no match.
        /// </summary>
        [JsonProperty(PropertyName = "codesFacturation")]
        public virtual List<CodeFacturation> CodesFacturation { get; set; }

        /// <summary>
        /// Returns false when CodesFacturation is null. Otherwise Any stops at the first entry
        /// whose Code equals the argument's Code under the == operator of Code's type. Example: for
        /// entries with Codes x then y and an argument with Code y, x fails, y matches and the
        /// result is true. The argument is read only inside the lambda, so a null argument returns
        /// false against an empty list but throws NullReferenceException once the list has an
        /// element.
        /// </summary>
        public bool AnyCodeFacturation(CodeFacturation codeFacturation)
        {
            // Without this guard, Any would throw ArgumentNullException on a null list; here a
            // group with no assigned codes simply holds none.
            if (CodesFacturation == null) { return false; };

            return CodesFacturation.Any(cf => cf.Code == codeFacturation.Code);
        }

        /// <summary>
        /// Static factory: every call allocates new group objects, so a caller can change the
        /// returned list or its groups without affecting later calls. The order of the Add calls is
        /// the order of the list. Descriptions are read from Resources on each call and are not
        /// cached in this class.
        /// </summary>
        public static List<GroupeCodeFacturation> GroupesCodeFacturation()
        {
            List<GroupeCodeFacturation> r = new List<GroupeCodeFacturation>();
            // Each group built here sets only Nom and Description, so CodesFacturation stays null,
            // and AnyCodeFacturation returns false for these groups until a list is assigned.
            r.Add(new GroupeCodeFacturation() { Nom = GROUPECODEFACTURATION_SPECIALISTE_PROCEDES_DIAGNOSTIQUES_THERAPEUTIQUES, Description = Resources.groupeCodeFacturationProcedesDiagnostiquesTherapeutiques });
            r.Add(new GroupeCodeFacturation() { Nom = GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_B_CONSULTATION_EXAMEN_VISITE, Description = Resources.groupeCodeFacturationOmniConsultationExamenVisite });
            r.Add(new GroupeCodeFacturation() { Nom = GROUPECODEFACTURATION_SPECIALISTE_PROCEDES_DIAGNOSTIQUES_THERAPEUTIQUES, Description = Resources.groupeCodeFacturationProcedesDiagnostiquesTherapeutiques });
            r.Add(new GroupeCodeFacturation() { Nom = GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_C_ACTES_DIAGNOSTIQUES_THERAPEUTIQUES, Description = Resources.groupeCodeFacturationOmniActesDiagnostiquesTherapeutiques });
            r.Add(new GroupeCodeFacturation() { Nom = GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_D_ANESTHESIE_REANIMATION, Description = Resources.groupeCodeFacturationOmniAnesthesieReanimation });
            r.Add(new GroupeCodeFacturation() { Nom = GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_F_PEAU_PHANERES_TISSU_CELLULAIRES_SOUS_CUTANE, Description = Resources.groupeCodeFacturationOmniPeauPhaneresTissuCellulairesSousCutane });
            r.Add(new GroupeCodeFacturation() { Nom = GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_G_APPAREIL_MUSCULO_SQUELETTIQUE, Description = Resources.groupeCodeFacturationOmniAppareilMusculoSquelettique });
            r.Add(new GroupeCodeFacturation() { Nom = GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_H_SYSTEME_RESPIRATOIRE, Description = Resources.groupeCodeFacturationOmniSystemeRespiratoire });
            r.Add(new GroupeCodeFacturation() { Nom = GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_J_SYSTEME_CARDIAQUE_VEINES_VARICES_ULCERES_VARIQUEUX, Description = Resources.groupeCodeFacturationOmniSystemeCardiaqueVeinesVaricesUlceresVariqueux });
            r.Add(new GroupeCodeFacturation() { Nom = GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_L_SYSTEME_DIGESTIF, Description = Resources.groupeCodeFacturationOmniSystemeDigestif });
            r.Add(new GroupeCodeFacturation() { Nom = GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_N_APPAREIL_GENITAL_MALE_CANAL_DEFERENT, Description = Resources.groupeCodeFacturationOmniAppareilGenitalMaleCanalDeferent });
            r.Add(new GroupeCodeFacturation() { Nom = GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_P_GYNECOLOGIE, Description = Resources.groupeCodeFacturationOmniGynecologie });
            r.Add(new GroupeCodeFacturation() { Nom = GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_Q_OBSTETRIQUE, Description = Resources.groupeCodeFacturationOmniObstetrique });
            r.Add(new GroupeCodeFacturation() { Nom = GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_R_APPAREIL_GLANDULAIRE, Description = Resources.groupeCodeFacturationOmniAppareilGlandulaire });
            r.Add(new GroupeCodeFacturation() { Nom = GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_T_APPAREIL_VISUEL, Description = Resources.groupeCodeFacturationOmniAppareilVisuel });
            r.Add(new GroupeCodeFacturation() { Nom = GROUPECODEFACTURATION_OMNIPRATICIEN_ONGLET_U_APPAREIL_AUDITIF, Description = Resources.groupeCodeFacturationOmniAppareilAuditif });
            r.Add(new GroupeCodeFacturation() { Nom = GROUPECODEFACTURATION_OMNIPRATICIEN_PLATEAU_CHIRURGIE, Description = Resources.groupeCodeFacturationOmniPlateauChirurgie });
            r.Add(new GroupeCodeFacturation() { Nom = GROUPECODEFACTURATION_OMNIPRATICIEN_REMUNERATION_MIXTE_SECTEURS_PRATIQUE_DESIGNES, Description = Resources.groupeCodeFacturationOmniRemunerationMixteSecteursPratiqueDesignes });
            // Adds the group named "forfaitOuAutre", which is the final element of the returned
            // list.
            r.Add(new GroupeCodeFacturation() { Nom = GROUPECODEFACTURATION_FORFAIT_OU_AUTRES, Description = Resources.groupeCodeFacturationForfaitOuAutres });
            return r;
        }
    }
}
