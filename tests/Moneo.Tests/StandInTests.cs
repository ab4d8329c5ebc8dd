/*
 * Integration tests run against local HTTP services that a shell script starts once for the test
 * run. Every test-class instance calls Demarrer first, which runs stubs/start.sh at most once per
 * process and fails the test if the script exits nonzero. The tests check two things: that opening
 * a session yields a token a later call can use, and that a wrong password comes back as HTTP 401.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;
using RouteMoneo = DorleMex.Moneo.Commun.DataSource.Route.Moneo;

namespace Moneo.Tests
{
    /// <summary>
    /// Démarre les stand-ins de stubs/ (Moneo 127.0.0.1:5080, Dorlemex 127.0.0.1:5081) s'ils ne répondent pas déjà.
    /// </summary>
    public static class StandIns
    {
        /// <summary>
        /// This is set only after the script exits with 0, so a failed start is tried again by the
        /// next caller.
        /// </summary>
        private static bool _demarres;

        /// <summary>
        /// The compiler fills in this source file's path, so the script is found relative to the
        /// source tree and not the working directory.
        /// </summary>
        private static string CeFichier([CallerFilePath] string chemin = "") => chemin;

        public static void Demarrer()
        {
            // The lock stops test classes built concurrently from running the script twice.
            lock (typeof(StandIns))
            {
                if (_demarres) return;
                var script = Path.Combine(Path.GetDirectoryName(CeFichier()), "..", "..", "stubs", "start.sh");
                // The path is quoted so spaces in it survive bash's argument splitting.
                var processus = Process.Start(new ProcessStartInfo("bash", "\"" + script + "\"") { UseShellExecute = false });
                processus.WaitForExit();
                Assert.Equal(0, processus.ExitCode);
                _demarres = true;
            }
        }
    }

    public class StandInTests
    {
        public StandInTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test. After the
            // first success it returns at once.
            StandIns.Demarrer();
        }

        [Fact]
        public void OuvertureDeSession_JetonAccepteEnsuite()
        {
            RouteMoneo.OuvertureDeSession("demo", "demo123", "1001");

            Assert.False(string.IsNullOrEmpty(RouteMoneo.Token));
            // This call depends on the token stored by the session opened just above.
            var parametres = RouteMoneo.GetSystemeParametre();
            Assert.Equal(parametres.Validations.VersionCourante + 1, parametres.Validations.ProchaineVersion);
        }

        [Fact]
        public void Authentification_MauvaisMotDePasse_Refusee()
        {
            var ex = Assert.ThrowsAny<Exception>(() => RouteMoneo.GetAuthentification("1001", "inconnu", "mauvais"));

            // The status is read through reflection, so whatever exception type is thrown must
            // expose a parameterless GetHttpCode method.
            Assert.Equal(401, (int)ex.GetType().GetMethod("GetHttpCode").Invoke(ex, null));
        }
    }
}
