/*
 * Pairs an application name with its version number, both strings. Unlike the other interfaces
 * here, it carries no Guid or ComVisible attribute.
 */
namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    public interface IApplicationVersion
    {
        string Application { get; set; }
        string NumeroVersion { get; set; }
    }
}
