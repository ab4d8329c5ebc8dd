/*
 * Command outcome that starts as a success with an empty message and no exception; the ETL catch
 * block sets all three on failure.
 */
using System;

namespace DorleMex.Moneo.Commun.Controleur.Resultat
{
    public class ResultatCommand
    {
        public ResultatCommand()
        {
            Succes = true;
            Message = string.Empty;
            Exception = null;
        }

        public bool Succes { get; set; }
        public string Message { get; set; }
        public Exception Exception { get; set; }
    }
}
