/*
 * Runs an extract, transform, load sequence as a command. Executer checks its two arguments, then
 * calls the abstract Extraire, Transformer and Charger in that order, passing each stage's output
 * to the next and one EtlResultat through all three by reference. Progress text goes to the
 * IStatut before each stage and is cleared at the end, and an exception from a stage becomes a
 * failed result instead of being thrown.
 */
using DorleMex.Moneo.Commun.Controleur.Interface;
using DorleMex.Moneo.Commun.Controleur.Resultat;
using DorleMex.Moneo.Commun.Properties;
using log4net;
using System;

namespace DorleMex.Moneo.Commun.Controleur
{
    public abstract class BaseEtlControleur : BaseControleur, IEtl, ICommand
    {
        /// <summary>
        /// A second logger named after this class, next to the inherited _log named after
        /// BaseControleur.
        /// </summary>
        protected static readonly ILog Log = LogManager.GetLogger(typeof(BaseEtlControleur));

        public BaseEtlControleur()
        {
        }

        public abstract void Initialiser(params object[] parametres);

        /// <summary>
        /// Extraction des donnees de la source
        /// </summary>
        public abstract object Extraire(IStatut statut, ref EtlResultat resultat);

        /// <summary>
        /// Transformation des donnees
        /// </summary>
        public abstract object Transformer(object data, IStatut statut, ref EtlResultat resultat);

        /// <summary>
        /// Chargement des donnees en base de donnees
        /// </summary>
        public abstract void Charger(object data, IStatut statut, ref EtlResultat resultat);

        /// <summary>
        /// Methode permettant d'envoyer un element sur le reseau au serveur
        /// </summary>
        public virtual void Envoyer(object data, IStatut statut)
        {
        }

        #region Methode ICommand.Executer
        public ResultatCommand Executer(params object[] parametres)
        {
            // Two arguments are required; this check and the type checks below throw outside the
            // try, so they reach the caller instead of becoming a failed result.
            if (parametres.Length != 2)
            {
                throw new Exception(Resources.msgNombreParametresInvalide);
            }

            var etl = parametres[0] as IEtl;
            var statut = parametres[1] as IStatut;
            if (etl == null || statut == null)
            {
                throw new Exception(Resources.msgParametresInvalide);
            }

            var resultat = new EtlResultat();
            try
            {
                statut.TextStatut = Resources.extractionEnCours;
                // Every stage gets resultat by reference, so a stage may replace it; the
                // replacement is what is marked failed and returned.
                var data = Extraire(statut, ref resultat);

                statut.TextStatut = Resources.transformationEnCours;
                data = Transformer(data, statut, ref resultat);

                statut.TextStatut = Resources.chargementEnCours;
                Charger(data, statut, ref resultat);
            }
            catch (Exception ex)
            {
                resultat.Succes = false;
                resultat.Exception = ex;
                resultat.Message = Resources.msgErreurEtl;
            }
            finally
            {
                statut.TextStatut = string.Empty;
            }

            return resultat;
        }
        #endregion
    }
}
