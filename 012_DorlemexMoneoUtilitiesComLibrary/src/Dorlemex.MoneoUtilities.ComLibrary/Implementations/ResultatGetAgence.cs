/*
 * Result of fetching an agency. It extends ResultatMoneo with an optional Agence object, which
 * stays null when absent.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("410D5442-996B-42C2-A4CA-D7F26F6FCB1C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ResultatGetAgence")]
    public class ResultatGetAgence : ResultatMoneo, Interfaces.IResultatGetAgence
    {

        [DataMember(Name = "agence", IsRequired = false)]
        public Agence Agence { get; set; }
    }
}
