/*
 * Result of deleting a presence. It adds a success flag to ResultatMoneo, and its data-contract
 * name is the same one ResultatDeleteFacture uses.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("B19DE960-9CBF-4791-AA74-B314D510C227")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ResultatDeleteFacture")]
    public class ResultatDeletePresence : ResultatMoneo, Interfaces.IResultatDeletePresence
    {

        [DataMember(Name = "succes", IsRequired = false)]
        public bool Succes { get; set; }
    }
}
