/*
 * COM-visible validation outcome made of a success flag, messages, the required history level and
 * the broken rules.
 */
using System;
using System.Runtime.InteropServices;
using DorleMex.Moneo.Client.Model.Regles;

namespace DorleMex.Moneo.Client.Model.Interface.Validation
{
    [Guid("8C8CD789-9FE1-4359-82B9-318F68847D0E")]
    [ComVisible(true)]
    public interface IResultatValidation
    {
        bool Succes { get; set; }
        bool NiveauHistoriqueSuperieurEstRequis { get; }
        string StrNiveauHistoriqueRequis { get; }
        string MessageValidation { get; set; }
        string MessageException { get; }
        /// <summary>
        /// Paired with ReglesEnfreintesCount so COM clients fetch broken rules one at a time
        /// instead of receiving a collection.
        /// </summary>
        RegleEnfreinteValidation GetRegleEnfreinteByIndex(int index);
        int ReglesEnfreintesCount { get; }
    }
}
