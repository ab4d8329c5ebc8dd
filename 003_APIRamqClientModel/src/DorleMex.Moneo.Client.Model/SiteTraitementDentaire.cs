/*
 * COM-visible holder of an integer Id, an integer Code and a string Description, exposed through
 * ISiteTraitementDentaire with no generated class interface.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("D938B6AC-5EA3-48AF-BC09-CEC9A39D2F29")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SiteTraitementDentaire : ISiteTraitementDentaire
    {
        public int Id { get; set; }
        public int Code { get; set; }
        public string Description { get; set; }
    }
    #endregion
}
