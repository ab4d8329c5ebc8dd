/*
 * COM-visible holder of a single string Nam, exposed through IPatientSupplementaire with no class
 * interface generated for COM callers.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("FDEAD867-3EE1-4C0F-9416-19FFFB97A036")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PatientSupplementaire : IPatientSupplementaire
    {
        public string Nam { get; set; }
    }
    #endregion
}
