/*
 * COM-visible holder of four strings, Nam, Nom, Prenom and Titre, exposed to COM callers through
 * IRepresentant; ClassInterfaceType.None suppresses the generated class interface.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("B22B6405-71F5-4481-9323-ECEE8B5F79D6")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Representant : IRepresentant
    {
        public string Nam { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string Titre { get; set; }
    }
    #endregion
}
