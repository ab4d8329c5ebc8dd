/*
 * Permitted-function record that COM clients reach: a numeric id, function name, agency id and
 * rule type, all plain auto-properties with no conversion.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("2213DEB4-2FA6-47FD-A2EF-26587B6DDBBC")]
    [ComVisible(true)]   
    [ClassInterface(ClassInterfaceType.None)]
    public class FonctionPermise : IFonctionPermise
    {
        public int Id { get; set; }
        public string Fonction { get; set; }
        public string IdAgence { get; set; }
        public string TypeRegle { get; set; }
    }
    #endregion
}
