/*
 * Result of posting a report. The raw response body is kept as a memory stream that is not
 * serialized.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.IO;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("83A0CA53-6946-42BF-B906-2F77E16E62D9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract (Name="ResultatPostRapport")]
    public class ResultatPostRapport : ResultatMoneo, Interfaces.IResultatPostRapport
    {
        public MemoryStream Content { get; set; }

        /// <summary>
        /// ToArray copies the whole stream, whatever its position. ASCII decoding turns any byte
        /// above 127 into '?', and a null stream gives "".
        /// </summary>
        public string ContentAsString => Content != null ? Encoding.ASCII.GetString(Content.ToArray()) : string.Empty;
    }
}
