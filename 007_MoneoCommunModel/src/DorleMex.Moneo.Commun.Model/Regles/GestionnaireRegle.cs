/*
 * Tracks which named rules are currently broken and keeps a list of user-facing messages in step
 * with them. Valider adds or removes rules one at a time: a failing check records the rule once
 * and inserts a message tagged with the rule name at the front, and a passing check removes both
 * again. Messages added through the public Message overload carry an empty rule id, so rule
 * removal and Reinitialiser leave them in place. IsValid looks only at the rule list, never at the
 * messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorleMex.Moneo.Commun.Model.Regles
{
    public class GestionnaireRegle
    {
        #region attributs
        private readonly List<RegleEnfreinte> _regles = new List<RegleEnfreinte>();
        private readonly List<MessageUtilisateur> _messagesUtilisateur = new List<MessageUtilisateur>();
        #endregion

        #region proprietes

        public bool IsValid { get { return _regles.Count == 0; } }

        /// <summary>
        /// Returns the live list, so changes made through it bypass the message bookkeeping in
        /// Valider.
        /// </summary>
        public IList<RegleEnfreinte> ReglesEnfreintes { get { return _regles; } }

        public IList<MessageUtilisateur> MessagesUtilisateur { get { return _messagesUtilisateur; } }

        #endregion

        #region methodes public

        public void Message(LogMessageType type, String message)
        {
            Message(type, message, String.Empty);
        }

        internal void Message(LogMessageType type, String message, String regleId)
        {
            // Note: en "inserant" la regle au début, Cela simplifie notre traitement à posteriori 
            // et le rend plus résilient à certaines défaillance liée à l'utilisation de Thread (Moneo.Service.Enrg, ...)
            _messagesUtilisateur.Insert(0, new MessageUtilisateur
            {
                MessageType = type,
                Message = message,
                RegleId = regleId
            });
        }

        private void RemoveMessage(String regleId)
        {
            // Only the first message with this id is removed; Valider adds a rule's message only
            // when the rule is absent, so that path leaves at most one per rule.
            MessageUtilisateur message = _messagesUtilisateur.FirstOrDefault(r => r.RegleId == regleId);
            
            if (message != null)
                _messagesUtilisateur.Remove(message);
        }

        /// <summary>
        /// Always records a failure and returns false; a second call with the same name keeps the
        /// first message and exception.
        /// </summary>
        public bool Exception(String name, String message, Exception ex)
        {
            return Valider(name, message, String.Empty, ex, false);
        }

        private bool Valider(String nom, String message, String propriete, Exception ex, bool estValide)
        {
            // At most one match can exist, because a name is added only when no rule with that
            // name is already recorded.
            RegleEnfreinte regle = _regles.SingleOrDefault(r => r.Nom == nom);
            if (estValide)
            {
                // on a une règle enfreinte?
                if (regle != null)
                {
                    // eh bien..on l'enleve puisqu'elle n'est plus enfreinte
                    RemoveMessage(regle.Nom);
                    _regles.Remove(regle);
                }
            }
            else
            {
                // on n'a pas de règle
                if (regle == null)
                {
                    // ok on l'ajoute
                    regle = new RegleEnfreinte(nom, message, propriete, ex);
                    _regles.Add(regle);
                    Message(LogMessageType.RegleNonValide, message, nom);
                }
            }
            // Echoes estValide back, so the result reports the check's outcome, not whether
            // anything changed.
            return estValide;
        }

        public void RemoveRegleParNom(String nom)
        {
            // Passing true takes the removal branch; a name that is not recorded is ignored.
            Valider(nom, String.Empty, String.Empty, null, true);
        }

        public void Reinitialiser()
        {
            // Messages are removed before the list is cleared, because their ids are found through
            // the rules.
            foreach (RegleEnfreinte regle in _regles)
            {
                RemoveMessage(regle.Nom);
            }
            _regles.Clear();
        }

        public void CopierMessages(GestionnaireRegle gestionnaireRegle)
        {
            // Appends the other manager's message objects after the existing ones, unlike Message,
            // which inserts at the front; its rules are not copied, so IsValid here is unchanged.
            foreach (MessageUtilisateur regle in gestionnaireRegle.MessagesUtilisateur)
                _messagesUtilisateur.Add(regle);
        }

        #endregion
    }

    public class MessageUtilisateur
    {
        public String RegleId { get; set; }

        public LogMessageType MessageType { get; set; }

        public String Message { get; set; }
    }

    public class RegleEnfreinte
    {
        public RegleEnfreinte(String nom, String message, String propriete, Exception ex)
        {
            Nom = nom;
            Message = message;
            Propriete = propriete;
            Exception = ex;
        }
        public String Nom { get; internal set; }

        public String Propriete { get; internal set; }

        public String Message { get; internal set; }

        public Exception Exception { get; internal set; }
    }
}
