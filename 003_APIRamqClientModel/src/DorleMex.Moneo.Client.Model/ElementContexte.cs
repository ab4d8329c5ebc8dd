/*
 * COM-visible holder of a single integer Code, exposed through IElementContexte with no generated
 * class interface.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("56B42B3E-64A3-4C22-9118-0FFF4E044052")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ElementContexte : IElementContexte
    {
        public int Code { get; set; }
    }
    #endregion
}
