/*
 * Referring professional that COM clients reach: licence number, names, medical specialty and
 * city, all plain properties with no conversion.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("7C70587F-AC6A-44ED-98E4-E7395974CBBD")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ProfessionnelReferant : IProfessionnelReferant
    {
        public string NumeroLicence { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public SpecialiteMedicale SpecialiteMedicale { get; set; }
        public string Ville { get; set; }
    }
    #endregion
}
