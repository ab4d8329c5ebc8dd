/*
 * Carries an action code, the entity acted on, optional extra data and a list of further EventArgs
 * for event handlers. Both constructors copy a non-empty params array into a new list. The list
 * getter creates an empty list on first access, so callers never get null and can add to it
 * directly.
 */
using System.Collections.Generic;
using System;

namespace DorleMex.Moneo.Commun.Event
{
    public enum EntityAction
    {
        Initialiser,
        Consulter,
        Modifier,
        Rafraichir,
        RafraichirView,
        Creer,
        Valider,
        Sauvegarder,
        Supprimer,
        Rechercher,
        ProchaineVersion,
        Publier
    }

    public class ActionEventArgs : EventArgs
    {
        IList<EventArgs> _eventArgsList = null;

        public ActionEventArgs(EntityAction action, object entity, params EventArgs[] eventArgs)
        {
            if (eventArgs != null && eventArgs.Length != 0)
            {
                this.EventArgsList = new List<EventArgs>(eventArgs);
            }

            this.Action = action;
            this.Entite = entity;
        }

        public ActionEventArgs(EntityAction action, object entity, object data, params EventArgs[] eventArgs)
        {
            if (eventArgs != null && eventArgs.Length != 0)
            {
                this.EventArgsList = new List<EventArgs>(eventArgs);
            }

            this.Action = action;
            this.Entite = entity;
            this.Data = data;
        }

        public EntityAction Action { get; set; }

        public object Entite { get; set; }

        public object Data { get; set; }

        /// <summary>
        /// The setter is private. Outside the constructors the list can only be changed through the
        /// instance the getter returns.
        /// </summary>
        public IList<EventArgs> EventArgsList
        {
            get
            {
                if (this._eventArgsList == null)
                    this._eventArgsList = new List<EventArgs>();

                return this._eventArgsList;
            }
            private set
            {
                this._eventArgsList = value;
            }
        }
    }
}
