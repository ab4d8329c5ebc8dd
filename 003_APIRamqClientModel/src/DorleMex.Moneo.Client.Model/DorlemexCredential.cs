/*
 * COM-visible holder of four plain settable strings, ClientCode, Username, Password and Token,
 * exposed to COM callers through IDorlemexCredential with no generated class interface.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("8FFB8A31-3AAA-444F-B3BE-3617108413B8")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DorlemexCredential : IDorlemexCredential
    {
        public string ClientCode { get; set; }
        public string Password { get; set; }
        public string Token { get; set; }
        public string Username { get; set; }
    }
    #endregion
}
