/*
 * Result of deleting an invoice. It adds a success flag to the ResultatMoneo base; the flag reads
 * false when the member is absent.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("714B3EC1-49BF-4F07-9A73-04F38DCCAA9F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract (Name="ResultatDeleteFacture")]
    public class ResultatDeleteFacture : ResultatMoneo, Interfaces.IResultatDeleteFacture
    {

        [DataMember (Name = "succes", IsRequired = false)]
        public bool Succes { get; set; }
    }
}
