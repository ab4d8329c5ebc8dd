/*
 * Sends a list in batches of nbItemLot through the ETL's Envoyer and writes a running count to the
 * status before each batch. For example, 250 items in batches of 100 go out as 100, 100 and 50,
 * showing 100 / 250, 200 / 250 and 250 / 250.
 */
using DorleMex.Moneo.Commun.Controleur.Interface;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorleMex.Moneo.Commun.Controleur.Utils
{
    public static class ControleurUtils
    {
        public static void ChargerLot<T>(List<T> data, IEtl controleur, string entite, string source, int nbItemLot, IStatut statut)
        {
            int totalItem = data.Count;
            int envoye = 0;

            while (data.Any())
            {
                var nbItem = Math.Min(nbItemLot, data.Count());
                var items = data.Take(nbItem).ToList();
                data = data.Skip(nbItem).ToList();
                envoye += nbItem;

                statut.TextStatut = source + ": Envoi des " + entite.Trim() + " en cours " + envoye.ToString() + " / " + totalItem.ToString();
                controleur.Envoyer(items, statut);
            }
        }
    }
}
