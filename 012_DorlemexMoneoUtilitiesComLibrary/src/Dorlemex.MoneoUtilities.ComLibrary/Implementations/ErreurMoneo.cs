/*
 * Pairs an error message with the exception behind it for COM callers; neither property has
 * DataMember, so the data contract serializer writes neither.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("730545E2-8EB6-41E6-A4E4-C72E828CECF4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "erreurMoneo")]
    public class ErreurMoneo : ComLibrary.Interfaces.IErreurMoneo
    {
        public string Message { get; set; }
        public Exception Exception { get; set; }

    }
}
