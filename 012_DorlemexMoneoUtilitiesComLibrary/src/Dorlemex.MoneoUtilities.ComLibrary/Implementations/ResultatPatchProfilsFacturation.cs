/*
 * Result of patching billing profiles. It adds no members to ResultatMoneo and exists as a
 * separate COM-visible type with its own contract name.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("EF2D999A-8366-47AB-98F8-4FF41FE450A7")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract (Name="ResultatPatchProfilFacturation")]
    public class ResultatPatchProfilsFacturation : ResultatMoneo, IResultatPatchProfilsFacturation
    {
    }
}
