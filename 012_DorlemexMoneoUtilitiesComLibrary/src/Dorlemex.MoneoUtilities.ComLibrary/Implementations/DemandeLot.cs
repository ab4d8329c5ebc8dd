using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("46B68C13-8E81-4F8E-A57C-8ECBDFEEA2AF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "DemandeLot")]
    public class DemandeLot : ComLibrary.Interfaces.IDemandeLot
    {
        private List<MessageExplicatif> _messageExplicatifs = new List<MessageExplicatif>();
        private List<DetailRecevabiliteLigneFacture> _lignes = new List<DetailRecevabiliteLigneFacture>();

        #region Propriétés inchangées

        /// <summary>
        /// Distingue l'exercice d'un contexte professionnel.
        /// </summary>
        [DataMember(Name = "idClient", IsRequired = false)]
        public string IdClient { get; set; }

        /// <summary>
        /// Identifiant unique de la facture référencé par le client de l’API.
        /// </summary>
        [DataMember(Name = "idExterne", IsRequired = false)]
        public string IdExterne { get; set; }

        /// <summary>
        ///     Date/heure de l’envoi du lot de factures à la RAMQ (format : 'yyyy-MM-dd:hh:mm:ss')
        /// </summary>
        [DataMember(Name = "dateHeureEnvoiRamq", IsRequired = false)]
        public string DateHeureEnvoiRamq { get; set; }

        /// <summary>
        ///     Date du début de la période de facturation en cours.
        ///     Format : AAAA-MM-JJ
        /// </summary>
        [DataMember(Name = "dateCoupure", IsRequired = false)]
        public string DateCoupure { get; set; }

        /// <summary>
        ///     Statut de la recevabilité finale de la facture
        /// </summary>
        [DataMember(Name = "statutRecevabilite", IsRequired = false)]
        public string StatutRecevabilite { get; set; }

        /// <summary>
        ///     Description du détail de la recevabilité des factures faisant partie du lot
        /// </summary>
        [DataMember(Name = "messagesExplicatifs", IsRequired = false)]
        public MessageExplicatif[] MessagesExplicatifs
        {
            get
            {
                if (_messageExplicatifs.Count > 0)
                    return _messageExplicatifs.ToArray();

                return null;
            }
            set
            {
                if (value != null)
                {
                    foreach (var item in value)
                    {
                        AddMessagesExplicatif(item);
                    }
                }
                else
                {
                    _messageExplicatifs.Clear();
                }

            }
        }

        /// <summary>
        ///     Description du détail de la recevabilité des lignes des factures faisant partie du lot
        /// </summary>
        [DataMember(Name = "lignes", IsRequired = false)]
        public DetailRecevabiliteLigneFacture[] Lignes
        {
            get
            {
                if (_lignes.Count > 0)
                    return _lignes.ToArray();

                return null;
            }
            set
            {
                if (value != null)
                {
                    foreach (var item in value)
                    {
                        AddLigne(item);
                    }
                }
                else
                {
                    _lignes.Clear();
                }
            }
        }

        public int CountLignes
        {
            get
            {
                if (Lignes != null)
                    return Lignes.Count();
                else
                    return 0;
            }
        }

        public DetailRecevabiliteLigneFacture GetLigne(int index)
        {
            return Lignes[index];
        }

        public int CountMessagesExplicatifs
        {
            get
            {
                if (MessagesExplicatifs != null)
                    return MessagesExplicatifs.Count();
                else
                    return 0;
            }
        }
        public MessageExplicatif GetMessageExplicatif(int index)
        {
            return MessagesExplicatifs[index];
        }
        public void AddMessagesExplicatif(MessageExplicatif item)
        {
            _messageExplicatifs.Add(item);
        }

        public void AddLigne(DetailRecevabiliteLigneFacture item)
        {
            _lignes.Add(item);
        }
        #endregion

        #region Changement dans WSDLs CUD

        /// <summary>
        ///     Numéro de RL de la facture au niveau de la RAMQ.
        ///     Fonction GET de la property StrNumeroFactureRamq
        /// </summary>
        public string StrNumeroFactureRamq
        {
            get
            {
                if (NumeroFactureRamq.HasValue) return NumeroFactureRamq.Value.ToString();
                else return string.Empty;
            }
            //Fonction SET de la property StrNumeroFactureRamq
            set
            {
                long d;
                if (long.TryParse(value, out d))
                {
                    NumeroFactureRamq = d;
                }
                else
                {
                    NumeroFactureRamq = null;
                }
            }
        }

        /// <summary>
        ///     Montant de tarification total maximal plus les frais supplémentaires chargés.
        ///     Format monétaire avec max 2 décimales, '-' pour montant négatif.
        /// </summary>
        public string StrMontantTotalPreliminaire
        {
            get
            {
                if (MontantTotalPreliminaire.HasValue) return MontantTotalPreliminaire.Value.ToString(CultureInfo.InvariantCulture);
                else return string.Empty;
            }
            //Fonction SET de la property StrMontantTotalPreliminaire
            set
            {
                decimal d;
                if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                {
                    MontantTotalPreliminaire = d;
                }
                else
                {
                    MontantTotalPreliminaire = null;
                }
            }
        }
        /// <summary>
        ///     Identifie le sous-type de la facture
        /// </summary>
        [DataMember(Name = "typeDemande", IsRequired = false)]
        public string TypeDemande { get; set; }
        /// <summary>
        ///     Numéro de RL de la facture au niveau de la RAMQ.
        /// </summary>
        [DataMember(Name = "numeroFactureRamq", IsRequired = false)]
        public long? NumeroFactureRamq { get; set; }
        /// <summary>
        ///     Montant de tarification total maximal plus les frais supplémentaires chargés.
        ///     Format monétaire avec max 2 décimales, '-' pour montant négatif.
        /// </summary>
        [DataMember(Name = "montantTotalPreliminaire", IsRequired = false)]
        public decimal? MontantTotalPreliminaire { get; set; }
        #endregion
    }
}
