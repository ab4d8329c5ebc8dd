/*
 * COM-visible, read-only contract for a broken validation rule. It exposes the rule's number, name
 * and messages, the affected property, the Validation and Suggestion objects, confirmation text
 * and whether exclusion is allowed.
 */
using System;
using System.Runtime.InteropServices;
using DorleMex.Moneo.Client.Model.Validation;

namespace DorleMex.Moneo.Client.Model.Interface.Regles
{
    [ComVisible(true)]
    [Guid("B2D0E3FF-BE81-4C9D-AF26-68C265354B3B")]
    public interface IRegleEnfreinteValidation
    {
        string NumeroValidation { get; }
        string NomValidation { get; }
        string MessageValidation { get; }
        string MessageException { get; }
        string Propriete { get; }
        /// <summary>
        /// The name is fully qualified because a bare Validation here would bind to the
        /// Interface.Validation namespace, not to the class.
        /// </summary>
        DorleMex.Moneo.Client.Model.Validation.Validation Validation { get; }
        Suggestion Suggestion { get; }
        string TexteConfirmation { get; }
        bool ExclusionPermise { get; }
    }
}
