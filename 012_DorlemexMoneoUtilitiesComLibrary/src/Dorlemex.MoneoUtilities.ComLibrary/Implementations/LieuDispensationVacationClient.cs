/*
 * Describes the place where a vacation is dispensed, using a code, a place type and a description.
 * All three are optional string data members exposed to COM.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("335B6D6C-D77D-4925-A822-DF50A7EF2CCC")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract (Name="LieuDispensationVacationClient")]
    public class LieuDispensationVacationClient : Interfaces.ILieuDispensationVacationClient 
    {

        [DataMember(Name = "code", IsRequired = false)]
        public string Code { get; set; }


        [DataMember(Name = "typeLieu", IsRequired = false)]
        public string TypeLieu { get; set; }

        [DataMember(Name = "description", IsRequired = false)]
        public string Description { get; set; }

    }
}
