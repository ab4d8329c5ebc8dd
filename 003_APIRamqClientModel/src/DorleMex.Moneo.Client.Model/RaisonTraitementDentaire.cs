/*
 * COM-visible holder pairing an integer Code with a string Description, exposed through
 * IRaisonTraitementDentaire rather than a generated class interface.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("29336820-E669-48E4-9B22-D4777122472A")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class RaisonTraitementDentaire : IRaisonTraitementDentaire
    {
        public int Code { get; set; }
        public string Description { get; set; }
    }
    #endregion
}
