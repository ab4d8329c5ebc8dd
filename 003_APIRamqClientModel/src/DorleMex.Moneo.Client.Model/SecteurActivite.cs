/*
 * COM-visible holder pairing a string Code with a string Description, exposed through
 * ISecteurActivite with no generated class interface.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("CF652766-6A94-4A08-8AD9-5C270307F4AD")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SecteurActivite : ISecteurActivite
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }
    #endregion
}
