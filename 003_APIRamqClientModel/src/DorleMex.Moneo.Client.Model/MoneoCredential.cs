/*
 * COM-visible holder of four strings, IdAgence, Username, Password and Token, exposed through
 * IMoneoCredential instead of a generated class interface.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("E8EA4F47-1722-4099-A72E-166258D938CA")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class MoneoCredential : IMoneoCredential
    {
        public string IdAgence { get; set; }
        public string Password { get; set; }
        public string Token { get; set; }
        public string Username { get; set; }
    }
    #endregion
}
