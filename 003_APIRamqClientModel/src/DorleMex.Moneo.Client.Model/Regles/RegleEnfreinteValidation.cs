/*
 * Plain implementation of IRegleEnfreinteValidation that adds setters to every property so .NET
 * code can fill it. COM clients see only the read-only interface, because ClassInterfaceType.None
 * exposes no class interface.
 */
using DorleMex.Moneo.Client.Model.Interface.Regles;
using DorleMex.Moneo.Client.Model.Validation;
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Regles
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("468894E4-CFD6-4681-9981-6CBBAE9560B2")]
    public class RegleEnfreinteValidation : IRegleEnfreinteValidation
    {
        public string NumeroValidation { get; set; }
        public string NomValidation { get; set; }
        public string MessageValidation { get; set; }
        public string MessageException { get; set; }
        public string Propriete { get; set; }
        /// <summary>
        /// Validation.Validation resolves to the Model.Validation namespace and then to the class
        /// inside it.
        /// </summary>
        public Validation.Validation Validation { get; set; }
        public Suggestion Suggestion { get; set; }
        public string TexteConfirmation { get; set; }
        public bool ExclusionPermise { get; set; }
    }
}
