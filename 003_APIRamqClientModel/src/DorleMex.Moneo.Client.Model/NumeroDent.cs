/*
 * COM-visible holder pairing an integer Numero with a string Nom, reached by COM callers through
 * INumeroDent rather than a class interface.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("EFEFF23D-E6CE-4A19-8045-4F39A33BEDF3")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class NumeroDent : INumeroDent
    {
        public int Numero { get; set; }
        public string Nom { get; set; }
    }
    #endregion
}
