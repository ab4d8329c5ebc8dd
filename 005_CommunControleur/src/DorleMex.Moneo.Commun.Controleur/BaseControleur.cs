/*
 * Root of the controllers, sharing one static log4net logger named after BaseControleur.
 */
using log4net;

namespace DorleMex.Moneo.Commun.Controleur
{
    public abstract class BaseControleur
    {
        protected static readonly ILog _log = LogManager.GetLogger(typeof(BaseControleur));
    }
}
