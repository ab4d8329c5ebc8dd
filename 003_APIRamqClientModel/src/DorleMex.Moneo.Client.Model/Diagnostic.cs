/*
 * COM-visible holder for a diagnostic's text Code and Description, reached through IDiagnostic
 * because no class interface is generated.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("78126CE8-207D-4618-A3F0-1D1C225B0A8A")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Diagnostic : IDiagnostic
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }
    #endregion
}
