/*
 * Gathers billing profiles to be created under a licence. Profiles are added through
 * AddProfilFacturation, and only the profile array is serialized.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("C08F11C7-58B1-4678-AB52-94E70A1C081C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract (Name="ProfilsFacturationEdition")]
    public class ProfilsFacturationEdition : IProfilsFacturationEdition
    {
        /// <summary>
        /// Has no DataMember attribute, so the licence stays out of the serialized body.
        /// </summary>
        public string Licence { get; set; }

        private List<ProfilFacturationCreation> _profilsFacturationCreation = new List<ProfilFacturationCreation>();

        [DataMember(Name= "profilsFacturation", IsRequired = false)]
        public ProfilFacturationCreation[] ProfilsFacturation => _profilsFacturationCreation.ToArray();

        public void AddProfilFacturation(ProfilFacturationCreation profilFacturation)
        {
            _profilsFacturationCreation.Add(profilFacturation);
        }
    }
}
