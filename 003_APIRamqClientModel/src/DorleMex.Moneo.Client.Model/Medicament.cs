/*
 * COM-visible holder of two strings, TypeIdentifiantMedicamentConsomme and MedicamentConsomme,
 * exposed to COM through IMedicament; no class interface is generated for it.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("57E4A925-C32F-4612-A048-C8F447084304")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Medicament : IMedicament
    {
        public string TypeIdentifiantMedicamentConsomme { get; set; }
        public string MedicamentConsomme { get; set; }
    }
    #endregion
}
