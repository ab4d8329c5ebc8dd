/*
 * COM-visible holder of an integer Id and the strings Nom and ApplicationInstance, exposed through
 * IStation rather than a generated class interface.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("47472726-69FB-40F1-9613-2CC343B6E9E9")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Station : IStation
    {
        public int Id { get; set; }
        public string Nom { get; set; }
        public string ApplicationInstance { get; set; }
    }
    #endregion
}
