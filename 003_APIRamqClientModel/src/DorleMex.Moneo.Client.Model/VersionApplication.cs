/*
 * COM-visible holder pairing the strings Application and Version, exposed to COM callers through
 * IVersionApplication with no class interface.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("9E220A52-1AFB-4ABD-99DB-D82A04C0DA6E")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class VersionApplication : IVersionApplication
    {
        public string Application { get; set; }
        public string Version { get; set; }
    }
    #endregion
}
