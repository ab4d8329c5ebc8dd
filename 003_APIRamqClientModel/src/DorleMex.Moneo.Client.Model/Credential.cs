/*
 * Exposes to COM a holder pairing a MoneoCredential with a DorlemexCredential;
 * ClassInterfaceType.None means COM callers use ICredential, not a generated class interface.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("E80B7762-9280-443C-83B1-1DADE31D01EF")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Credential : ICredential
    {
        public MoneoCredential MoneoCredential { get; set; }
        public DorlemexCredential DorlemexCredential { get; set; }
    }
    #endregion
}
