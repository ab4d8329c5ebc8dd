/*
 * Patient registration that COM clients reach: group number, family doctor, care type and category
 * with three optional dates, follow-up place, delegated licence, inapt flag and representative. It
 * also holds lists of vulnerability codes and particularities. The dates have text views through
 * DateUtils. Nested objects and lists start non-null, so a fresh instance can be filled field by
 * field, and items appended, without setup.
 */
using DorleMex.Moneo.Client.Model.Interface;
using DorleMex.Moneo.Commun.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("5539C43B-5609-4639-B715-A6B386DFBBD8")]
    [ComVisible(true)]  
    [ClassInterface(ClassInterfaceType.None)]
    public class PatientInscription : IPatientInscription
    {
        public string NumeroGmf { get; set; }
        /// <summary>
        /// MedecinFamille, LieuSuiviPriseCharge and Representant are created with the instance, so
        /// callers can set their members directly. They become null only if assigned null.
        /// </summary>
        public Professionnel MedecinFamille { get; set; } = new Professionnel();
        public string TypeInscriptionPriseCharge { get; set; }
        public DateTime? DateDebutLieuSuiviPriseCharge { get; set; }
        public string StrDateDebutLieuSuiviPriseCharge
        {
            get => DateUtils.ToDateString(DateDebutLieuSuiviPriseCharge);
            set => DateDebutLieuSuiviPriseCharge = DateUtils.ToNullableDateTime(value);
        }
        public DateTime? DatePriseEffetPriseCharge { get; set; }
        public string StrDatePriseEffetPriseCharge
        {
            get => DateUtils.ToDateString(DatePriseEffetPriseCharge);
            set => DatePriseEffetPriseCharge = DateUtils.ToNullableDateTime(value);
        }
        public DateTime? DateFinPriseCharge { get; set; }
        public string StrDateFinPriseCharge
        {
            get => DateUtils.ToDateString(DateFinPriseCharge);
            set => DateFinPriseCharge = DateUtils.ToNullableDateTime(value);
        }
        public string CategorieInscription { get; set; }
        public LieuDispensation LieuSuiviPriseCharge { get; set; } = new LieuDispensation();
        public string LicenceProfessionnelDelegue { get; set; }
        public bool Inapte { get; set; }
        public Representant Representant { get; set; } = new Representant();

        /// <summary>
        /// Read back with CodesVulnerabiliteCount and GetCodeVulnerabiliteByIndex, which return 0
        /// and null when the list is null or the index is out of range.
        /// </summary>
        public List<CodeVulnerabilite> CodeVulnerabilites { get; set; } = new List<CodeVulnerabilite>();
        public void AddCodeVulnerabilite(CodeVulnerabilite item) => CodeVulnerabilites.Add(item);
        public int CodesVulnerabiliteCount => CodeVulnerabilites?.Count ?? 0;
        public CodeVulnerabilite GetCodeVulnerabiliteByIndex(int index) => CodeVulnerabilites?.ElementAtOrDefault(index);

        public List<Particularite> Particularites { get; set; } = new List<Particularite>();
        /// <summary>
        /// Has no null guard and throws if Particularites was assigned null; the getter and count
        /// below tolerate that case.
        /// </summary>
        public void AddParticularite(Particularite item) => Particularites.Add(item);
        public Particularite GetParticulariteByIndex(int index) => Particularites?.ElementAtOrDefault(index);
        public int ParticularitesCount => Particularites?.Count ?? 0;
    }
    #endregion
}
