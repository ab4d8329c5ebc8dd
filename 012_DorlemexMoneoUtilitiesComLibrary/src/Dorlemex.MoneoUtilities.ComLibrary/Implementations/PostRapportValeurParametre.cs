/*
 * Holds one parameter as three strings (name, type and value) serialized under nom, type and
 * valeur; the value stays text whatever the type says.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("470734B0-49A0-4B5B-A10E-DF4A818BCF12")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "PostRapportValeurParametre")]
    public class PostRapportValeurParametre : Interfaces.IPostRapportValeurParametre
    {
        [DataMember(Name="nom")]
        public string Nom { get; set; }

        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "valeur")]
        public string Valeur { get; set; }
    }
}
