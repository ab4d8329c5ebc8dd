/*
 * Plain address holder that COM clients reach only through IAdresse. ClassInterfaceType.None stops
 * a class interface from being generated, and the Guid attribute fixes the class ID.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("EBBF7307-FD94-4D3E-932F-742286182AF8")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Adresse : IAdresse
    {
        public string Ligne1 { get; set; }
        public string Ligne2 { get; set; }
        public string Ligne3 { get; set; }
        public string CodePostal { get; set; }
    }
    #endregion
}
