/*
 * Exercises ValidationCacheControleur against the host's local database: storing validations,
 * looking them up by billing code, context element and number, listing exclusions, and persisting
 * the client validation version. Each test restores what it changed in a finally block, so neither
 * rows with the test numbers nor a modified version outlive the test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorleMex.Moneo.Client.DataSource.Controleur;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using Xunit;
using ElementContexte = DorleMex.Moneo.Commun.Model.Validation.ElementContexte;
using Validation = DorleMex.Moneo.Commun.Model.Validation.Validation;

namespace Moneo.Tests
{
    /// <summary>
    /// Cache local des validations sur la base Firebird de l'hôte (stubs/firebird/setup.sh, Database.ini).
    /// </summary>
    public class LocalDatabaseTests
    {
        /// <summary>
        /// Every validation gets entente-1 specialty "01", type dorlemexTestCacheLocal and no
        /// Source. A null code or element leaves the matching list empty.
        /// </summary>
        private static Validation Creer(string numero, bool codeFacturationExclus, int? codeFacturation, int? elementContexte)
        {
            var specialite = new SpecialiteMedicale { Code = "01", NumeroEntente = 1 };
            var validation = new Validation
            {
                Numero = numero,
                Type = "dorlemexTestCacheLocal",
                Description = "Validation " + numero,
                DateDebut = new DateTime(2020, 1, 1),
                IsCodeFacturationExclus = codeFacturationExclus,
                Regle = new Regle()
            };
            if (codeFacturation.HasValue)
                validation.CodesFacturation.Add(new CodeFacturationValidation { Code = codeFacturation.Value, SpecialiteMedicale = specialite, IsExclus = false });
            if (elementContexte.HasValue)
                validation.ElementsContexte.Add(new ElementContexte { Code = elementContexte.Value, SpecialiteMedicale = specialite });
            return validation;
        }

        [Fact]
        public void LesValidationsStockeesSeListentParCodeEtParElementContexte()
        {
            var cache = new ValidationCacheControleur();
            var validations = new List<Validation>
            {
                Creer("990001", false, 99901, 99970),
                Creer("990002", true, 99901, null),
                Creer("990003", false, null, 99985)
            };
            // The type is stored before the validations; the Source "dorlemex" asserted later
            // comes from it, since Creer sets no Source.
            cache.ModifierTypeValidations(new List<TypeValidation> { new TypeValidation { Type = "dorlemexTestCacheLocal", Source = "dorlemex", Description = "Test" } });
            cache.ModifierValidations(validations);
            try
            {
                var parCode = cache.ListValidationParCodesFacturation(new List<int> { 99901 });
                var parElement = cache.ListValidationParElementsContexte(new List<int> { 99985 });

                // 990002 also carries 99901 but has IsCodeFacturationExclus set. The code lookup
                // therefore returns only 990001, while ListValidationExclusion includes 990002.
                Assert.Equal(new[] { "990001" }, parCode.Select(v => v.Numero));
                Assert.Equal(99901, parCode[0].CodesFacturation.Single().Code);
                Assert.Equal(99970, parCode[0].ElementsContexte.Single().Code);
                Assert.Equal("dorlemex", parCode[0].Source);
                Assert.NotNull(parCode[0].Regle);
                Assert.Equal(new[] { "990003" }, parElement.Select(v => v.Numero));
                Assert.Contains(cache.ListValidationExclusion(), v => v.Numero == "990002");
            }
            finally
            {
                cache.SupprimerValidations(validations);
            }
            // Checked after the finally block, so it confirms that SupprimerValidations removed
            // the stored rows.
            Assert.Null(cache.GetValidationParNumero("990001"));
        }

        [Fact]
        public void LaVersionDeValidationSeLitEtSeMetAJour()
        {
            var cache = new ValidationCacheControleur();
            long avant = cache.VersionClient;

            cache.VersionClient = avant + 5;
            try
            {
                // A new controller reads the value back, which shows that VersionClient is
                // persisted rather than kept on the instance; the finally block restores the
                // earlier value.
                Assert.Equal(avant + 5, new ValidationCacheControleur().VersionClient);
            }
            finally
            {
                cache.VersionClient = avant;
            }
        }
    }
}
