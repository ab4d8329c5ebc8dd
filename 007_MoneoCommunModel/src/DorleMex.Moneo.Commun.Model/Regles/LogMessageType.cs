/*
 * Log message kinds, numbered from Info 0 through Exception 4 in declaration order.
 */
namespace DorleMex.Moneo.Commun.Model.Regles
{
    public enum LogMessageType
    {
        Info,
        Error,
        Warning,
        RegleNonValide,
        Exception
    }
}
