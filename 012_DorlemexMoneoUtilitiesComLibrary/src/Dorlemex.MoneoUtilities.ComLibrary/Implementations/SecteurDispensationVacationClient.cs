/*
 * Describes a dispensing sector for a vacation with an optional code and description, both exposed
 * to COM.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("FB7807F9-5ADD-4B80-B508-5956A1349CF0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract (Name = "SecteurDispensationVacationClient")]
    public class SecteurDispensationVacationClient : Interfaces.ISecteurDispensationVacationClient 
    {

        [DataMember(Name = "code", IsRequired = false)]
        public string Code { get; set; }


        [DataMember(Name = "description", IsRequired = false)]
        public string Description { get; set; }

    }
}
