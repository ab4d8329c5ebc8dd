/*
 * Describes a validation rule as a set of optional criteria, serialized with Json.NET under
 * camelCase names. The constructor gives most properties an empty list or an empty object;
 * DateEffective and MessageResourceName start null. Json.NET calls each ShouldSerializeX method by
 * naming convention and leaves that property out of the JSON when it returns false, so unset
 * criteria are omitted. HasValue reuses the same checks to tell whether the rule carries any
 * criterion at all.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Utils;
using DorleMex.Moneo.Commun.Utils;
using System.Collections.Generic;
using System.Linq;

namespace DorleMex.Moneo.Commun.Model.Validation.Regles
{
    public class Regle
    {
        /// <summary>
        /// Sexe, JourneePermise and Mixte must keep a non-null value such as the one created here,
        /// because ShouldSerializeSexe, ShouldSerializeJourneePermise and ShouldSerializeMixte
        /// dereference them without a null check.
        /// </summary>
        public Regle()
        {
            ElementsContexte = new List<ElementContexte>();
            RolesProfessionnel = new List<RoleProfessionnel>();
            PeriodesAge = new List<PeriodeAge>();
            CodesFacturation = new List<CodeFacturationValidation>();
            CodesFacturationRestrictif = new List<CodeFacturationValidation>();
            PeriodesAgeParCode = new List<PeriodeAgeParCode>();
            SecteursActivite = new List<SecteurActivite>();
            Suggestion = new Suggestion();
            PeriodeTemps = new PeriodeTemps();
            SpecialitesMedicale = new List<SpecialiteMedicale>();
            Sexe = new Sexe();
            JourneePermise = new JourneePermise();
            Masques = new List<Masque>();
            ElementsMesurable = new List<ElementMesurable>();
            PlagesCodeFacturation = new List<PlageCodeFacturation>();
            SituationMixte = new SituationMixte();
            GroupesCodeFacturation = new List<GroupeCodeFacturation>();
            HeureEffective = new HeureEffective();
            Mixte = new Mixte();
        }
        /// <summary>
        /// Not created by the constructor, so it stays null until assigned and is written only once
        /// set.
        /// </summary>
        [JsonProperty(PropertyName = "dateEffective")]
        public DateEffective DateEffective { get; set; }
        [JsonProperty(PropertyName = "rolesProfessionnel")]
        public List<RoleProfessionnel> RolesProfessionnel { get; set; }
        [JsonProperty(PropertyName = "periodesAge")]
        public List<PeriodeAge> PeriodesAge { get; set; }
        [JsonProperty(PropertyName = "elementsContexte")]
        public List<ElementContexte> ElementsContexte { get; set; }
        [JsonProperty(PropertyName = "codesFacturation")]
        public List<CodeFacturationValidation> CodesFacturation { get; set; }
        [JsonProperty(PropertyName = "codesFacturationRestrictif")]
        public List<CodeFacturationValidation> CodesFacturationRestrictif { get; set; }
        [JsonProperty(PropertyName = "periodesAgeParCode")]
        public List<PeriodeAgeParCode> PeriodesAgeParCode { get; set; }
        [JsonProperty(PropertyName = "secteursActivite")]
        public List<SecteurActivite> SecteursActivite { get; set; }
        [JsonProperty(PropertyName = "specialitesMedicale")]
        public List<SpecialiteMedicale> SpecialitesMedicale { get; set; }
        [JsonProperty(PropertyName = "plagesCodeFacturation")]
        public List<PlageCodeFacturation> PlagesCodeFacturation { get; set; }
        [JsonProperty(PropertyName = "suggestion")]
        public Suggestion Suggestion { get; set; }
        [JsonProperty(PropertyName = "journeePermise")]
        public JourneePermise JourneePermise { get; set; }
        [JsonProperty(PropertyName = "elementsMesurable")]
        public List<ElementMesurable> ElementsMesurable { get; set; }
        [JsonProperty(PropertyName = "periodeTemps")]
        public PeriodeTemps PeriodeTemps { get; set; }
        /// <summary>
        /// Read and written through SexeConverter rather than the default Json.NET handling, and
        /// omitted when its Code has no value.
        /// </summary>
        [JsonProperty(PropertyName = "sexe")]
        [JsonConverter(typeof(SexeConverter))]
        public Sexe Sexe { get; set; }
        /// <summary>
        /// Defaults to true and has no ShouldSerialize method, so it is always written and never
        /// counted by HasValue; a rule whose only setting is this flag reports no value.
        /// </summary>
        [JsonProperty(PropertyName = "exclusionPermise")]
        public bool ExclusionPermise { get; set; } = true;
        [JsonProperty(PropertyName = "masques")]
        public List<Masque> Masques { get; set; }
        [JsonProperty(PropertyName = "situationMixte")]
        public SituationMixte SituationMixte { get; set; }
        [JsonProperty(PropertyName = "groupesCodeFacturation")]
        public List<GroupeCodeFacturation> GroupesCodeFacturation { get; set; }
        [JsonProperty(PropertyName = "heureEffective")]
        public HeureEffective HeureEffective { get; set; }
        [JsonProperty(PropertyName = "mixte")]
        public Mixte Mixte { get; set; }
        /// <summary>
        /// Null by default, and omitted when null or empty.
        /// </summary>
        [JsonProperty(PropertyName = "messageResourceName")]
        public string MessageResourceName { get; set; }
        /// <summary>
        /// Indique si au moins une des propriétés de la règle à une valeur
        /// </summary>
        /// <returns></returns>
        public bool HasValue()
        {
            // Chains every ShouldSerialize check with ||, so evaluation stops at the first
            // criterion that has a value; for example a rule with one entry in RolesProfessionnel
            // and nothing else returns true.
            bool hasValue = ShouldSerializeSexe() || ShouldSerializeDateEffective() || ShouldSerializeJourneePermise()
                    || ShouldSerializeRolesProfessionnel() || ShouldSerializePeriodesAge() || ShouldSerializeCodesFacturation()
                    || ShouldSerializeElementsContexte() || ShouldSerializeCodesFacturationRestrictif() || ShouldSerializePeriodesAgeParCode()
                    || ShouldSerializeSecteursActivite() || ShouldSerializeSuggestion() || ShouldSerializePeriodeTemps()
                    || ShouldSerializeSpecialitesMedicale() || ShouldSerializeMasques() || ShouldSerializeElementsMesurable()
                    || ShouldSerializeHeureEffective() || ShouldSerializeGroupesCodeFacturation() || ShouldSerializePlagesCodeFacturation()
                    || ShouldSerializeSituationMixte() || ShouldSerializeMessageResourceName()
                || ShouldSerializeMixte();
            return hasValue;
        }

        //Méthode utilisé par le serializer de Json.Net pour déterminer si la propriété doit être sérialisée
        public bool ShouldSerializeSexe()
        {
            // The rule counts only when Code holds a value; an empty Sexe object, as built by the
            // constructor, is left out.
            return Sexe.Code.HasValue;
        }

        public bool ShouldSerializeDateEffective()
        {
            return DateEffective != null;
        }

        public bool ShouldSerializeJourneePermise()
        {
            // All three day flags must be set: JourOuvrable = true with FinDeSemaine unset gives
            // false, so a partly filled JourneePermise is neither serialized nor counted by
            // HasValue.
            return JourneePermise.JourOuvrable.HasValue && JourneePermise.FinDeSemaine.HasValue && JourneePermise.Feriee.HasValue;
        }

        public bool ShouldSerializeRolesProfessionnel()
        {
            // The null-conditional yields a nullable bool, and comparing it with true turns a null
            // list into false, so null and empty lists are treated alike; the same pattern recurs
            // in the list checks below.
            return RolesProfessionnel?.Any() == true;
        }

        public bool ShouldSerializePeriodesAge()
        {
            return PeriodesAge?.Any() == true;
        }

        public bool ShouldSerializeCodesFacturation()
        {
            return CodesFacturation?.Any() == true;
        }

        public bool ShouldSerializeElementsContexte()
        {
            return ElementsContexte?.Any() == true;
        }

        public bool ShouldSerializeCodesFacturationRestrictif()
        {
            return CodesFacturationRestrictif?.Any() == true;
        }

        public bool ShouldSerializePeriodesAgeParCode()
        {
            return PeriodesAgeParCode?.Any() == true;
        }

        public bool ShouldSerializeSecteursActivite()
        {
            return SecteursActivite?.Any() == true;
        }

        public bool ShouldSerializeSuggestion()
        {
            // Written only when the suggestion has at least one entry in CodesFacturation or
            // ElementsContexte; the empty Suggestion built by the constructor is left out.
            return Suggestion != null 
                && ( Suggestion?.CodesFacturation?.Any() == true 
                    || Suggestion?.ElementsContexte?.Any() == true );
        }

        public bool ShouldSerializePeriodeTemps()
        {
            // A Valeur of 0 counts as unset, so a period of zero is never written.
            return PeriodeTemps != null && PeriodeTemps.Valeur != 0;
        }

        public bool ShouldSerializeSpecialitesMedicale()
        {
            return SpecialitesMedicale?.Any() == true;
        }

        public bool ShouldSerializeMasques()
        {
            return Masques?.Any() == true;
        }

        public bool ShouldSerializeElementsMesurable()
        {
            return ElementsMesurable?.Any() == true;
        }

        public bool ShouldSerializeGroupesCodeFacturation()
        {
            return GroupesCodeFacturation?.Any() == true;
        }

        public bool ShouldSerializePlagesCodeFacturation()
        {
            return PlagesCodeFacturation?.Any() == true;
        }

        public bool ShouldSerializeSituationMixte()
        {
            // Starts false and ORs in three criteria, so any one is enough:
            // ClientelePediatriqueSeulement true, a non-empty GroupeHematologie, or at least one
            // entry in ConditionsPratiqueMixte; a null SituationMixte stays false.
            bool hasValue = false;
            if (SituationMixte != null)
            {
                hasValue = SituationMixte.ClientelePediatriqueSeulement;
                hasValue |= !string.IsNullOrEmpty(SituationMixte.GroupeHematologie);
                hasValue |= SituationMixte.ConditionsPratiqueMixte?.Any() == true;
            }
            return hasValue;
        }

        public bool ShouldSerializeHeureEffective()
        {
            // Only HeureDebut decides: when it is null or empty the whole HeureEffective is left
            // out.
            return HeureEffective != null && !string.IsNullOrEmpty(HeureEffective.HeureDebut);
        }

        public bool ShouldSerializeMessageResourceName()
        {
            return !string.IsNullOrEmpty(MessageResourceName);
        }

        public bool ShouldSerializeMixte()
        {
            // Unlike JourneePermise, either flag alone is enough here.
            return Mixte.ApplicableMixte.HasValue || Mixte.ApplicableNonMixte.HasValue;
        }
        

    }
}
