/*
 * Reports the outcome of one validation: a success flag, whether a higher history level is needed
 * and which level as a string, a validation number, a message, an exception message and the list
 * of broken rules.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using DorleMex.Moneo.Client.Model.Interface.Validation;
using DorleMex.Moneo.Client.Model.Regles;
using System.Collections.Generic;

namespace DorleMex.Moneo.Client.Model.Validation
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F72C2164-A278-4808-A88C-9C8DCE092765")]
    [ComVisible(true)]
    public class ResultatValidation : IResultatValidation
    {
        public bool Succes { get; set; }
        public bool NiveauHistoriqueSuperieurEstRequis { get; set; }
        public string StrNiveauHistoriqueRequis { get; set; }
        public string NumeroValidation { get; set; }
        public string MessageValidation { get; set; }
        public string MessageException { get; set; }
        public List<RegleEnfreinteValidation> ReglesEnfreintes { get; set; }

        /// <summary>
        /// ReglesEnfreintes is not given an initial value, unlike the lists in the other model
        /// classes. It must be assigned before GetRegleEnfreinteByIndex or ReglesEnfreintesCount is
        /// used, and an index outside 0 to Count-1 throws instead of returning a default.
        /// </summary>
        public RegleEnfreinteValidation GetRegleEnfreinteByIndex(int index)
        {
            return ReglesEnfreintes[index];
        }
        public int ReglesEnfreintesCount {
            get {
                return ReglesEnfreintes.Count;
            }
        }
    }
}
