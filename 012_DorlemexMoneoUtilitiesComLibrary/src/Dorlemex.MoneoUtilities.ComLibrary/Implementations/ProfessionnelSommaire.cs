/*
 * Declares an empty class with no members or attributes.
 */
namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    public class ProfessionnelSommaire
    {

    }
}
