/*
 * Checks that a broken age rule is recorded with its display name and formatted message, and that
 * a time period renders as text from its unit, value and maximum. The first test builds a one-line
 * invoice and a validation context that ties a patient-age rule to that line's billing code. It
 * then runs the age validator on the context and inspects the one rule recorded as broken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Regles;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Valideur.Ramq;
using Xunit;
using PeriodeAge = DorleMex.Moneo.Commun.Model.Validation.PeriodeAge;
using PeriodeTemps = DorleMex.Moneo.Commun.Model.Validation.PeriodeTemps;
using Validation = DorleMex.Moneo.Commun.Model.Validation.Validation;

namespace Moneo.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void UneRegleEnfreinteRenvoieSonMessageFormate()
        {
            // Billing code 8857 matches the code listed on the validation below, which is what
            // ties this line to the age rule.
            var ligne = new FactureLigne { IdClient = "L1", DateService = new DateTime(2024, 6, 3), CodeFacturation = new CodeFacturation { Code = 8857 } };
            var regle = new Regle();
            // The allowed range is 0 to 5 years, and the patient's birth year puts them well past
            // five on the service date, so the line must fail.
            regle.PeriodesAge.Add(new PeriodeAge { Unite = AgeUniteEnumeration.Annee, AgeLimiteInferieure = 0, AgeLimiteSuperieure = 5 });
            var contexte = new ContexteValidation
            {
                Facture = new Facture { Patient = new Patient { DateNaissance = new DateTime(2010, 1, 1) }, LignesFacture = new List<FactureLigne> { ligne } },
                Portee = new ValidationPortee { ValidationsExclues = new List<ValidationExclue>() },
            };
            contexte.Validations.Add(new Validation { Numero = "R-1", Type = "ramqAgePatient", Regle = regle, CodesFacturation = new List<CodeFacturationValidation> { new CodeFacturationValidation { Code = 8857 } } });

            // The validator returns false once it has recorded a broken rule in the context.
            Assert.False(new RamqAgePatientValideur().Valider(contexte));

            var enfreinte = Assert.IsType<RegleEnfreinteValidation>(contexte.ReglesEnfreintes.Single());
            Assert.Equal("La validation de l'âge du patient", enfreinte.Nom);
            // The message is a fixed heading, a blank line, and then the range. That range shows
            // only the upper bound of 5 as "5 années et moins" because the lower bound is 0.
            Assert.Equal("L'âge du patient doit concorder avec les informations suivantes :\n\n5 années et moins", enfreinte.Message);
        }

        [Fact]
        public void LaPeriodeDeTempsSeDecritSelonSonUniteEtSonMaximum()
        {
            // A day unit with Valeur 7 and Maximum 2 renders as "Maximum par Valeur jours", so "2
            // par 7 jours". The calendar-year case sets no Maximum and renders only the value and
            // the unit.
            Assert.Equal("2 par 7 jours", new PeriodeTemps { Unite = DureeUniteEnumeration.Jour, Valeur = 7, Maximum = 2 }.ToString());
            Assert.Equal("1 année civile", new PeriodeTemps { Unite = DureeUniteEnumeration.AnneeCivile, Valeur = 1 }.ToString());
        }
    }
}
