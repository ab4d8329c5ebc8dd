using System.Reflection;
using Xunit;

namespace Moneo.Tests
{
    public class BuildTests
    {
        [Fact]
        public void LesDeuxBibliothequesSeChargent()
        {
            Assert.Equal("DorleMex.Moneo.Client", typeof(DorleMex.Moneo.Commun.Erreur.MoneoErreur).Assembly.GetName().Name);
            Assert.NotNull(Assembly.Load("Dorlemex.MoneoUtilities.ComLibrary"));
            Assert.Equal("http://127.0.0.1:5080/", System.Configuration.ConfigurationManager.AppSettings["urlMoneo_ServiceDemande"]);
        }
    }
}
