/*
 * COM-visible holder of a single string Code, exposed through ISurfaceDent with no generated class
 * interface.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("29B6BEEB-05B1-4B9F-973E-5AEC30EC8D95")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SurfaceDent : ISurfaceDent
    {
        public string Code { get; set; }
    }
    #endregion
}
