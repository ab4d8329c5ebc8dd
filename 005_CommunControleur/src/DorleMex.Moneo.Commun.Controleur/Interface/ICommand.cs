/*
 * Contract for a command run with loose arguments that reports a ResultatCommand.
 */
using DorleMex.Moneo.Commun.Controleur.Resultat;

namespace DorleMex.Moneo.Commun.Controleur.Interface
{
    public interface ICommand
    {
        ResultatCommand Executer(params object[] parametres);
    }
}
