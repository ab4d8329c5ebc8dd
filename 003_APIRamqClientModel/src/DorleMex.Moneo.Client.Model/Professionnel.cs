/*
 * Professional record that COM clients reach: external id, licence, names, medical specialty,
 * account type and an optional administrative account number with a text view.
 */
using DorleMex.Moneo.Client.Model.Interface;
using DorleMex.Moneo.Commun.Utils;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("07CAB0D2-487F-4E02-8A3E-EB8DA6FFCCC0")]
    [ComVisible(true)]   
    [ClassInterface(ClassInterfaceType.None)]
    public class Professionnel : IProfessionnel
    {
        public string IdExterne { get; set; }
        public string Licence { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public SpecialiteMedicale SpecialiteMedicale { get; set; }
        public string TypeCompteProfessionnel { get; set; }
        public int? NumeroCompteAdministratif { get; set; }
        public string StrNumeroCompteAdministratif
        {
            get => ParseUtils.ToString(NumeroCompteAdministratif);
            // Text that ParseUtils.IsNumerique rejects stores 0, not null. The field therefore
            // holds null only until this setter is first used.
            set => NumeroCompteAdministratif = ParseUtils.IsNumerique(value) ? ParseUtils.ToInt(value) : 0;
        }
    }
    #endregion
}
