/*
 * Computes a z-index for a map layer from a fixed ordered table, where each earlier layer reserves
 * a number of slots.
 */
using Norrerex.Sit.Mobile.Commun.Enums;
using System;
using System.Collections.Generic;

namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    public class ZIndexer
    {
        public static int GetZIndex(LayerEnum layer, int positionnement = 0)
        {
            int zIndex = 0;
            // Sums the slot counts of the layers before the requested one, so ConditionsRoutiere
            // gets 1+2+1=4, and positionnement is then added.
            foreach (var couche in ordreAffichage)
            {
                if (couche.Item1 == layer)
                {
                    break;
                }
                zIndex += couche.Item2;
            }

            return zIndex + positionnement;
        }

        /// <summary>
        /// List order sets the stacking, and a layer missing from the list gets the full total of
        /// 10.
        /// </summary>
        private static List<Tuple<LayerEnum, int>> ordreAffichage = new List<Tuple<LayerEnum, int>>()
    {
        new Tuple<LayerEnum, int>(LayerEnum.Picto,1),
        new Tuple<LayerEnum, int>(LayerEnum.RouteBlanche,2),
        new Tuple<LayerEnum, int>(LayerEnum.Traversier,1),
        new Tuple<LayerEnum, int>(LayerEnum.ConditionsRoutiere,2),
        new Tuple<LayerEnum, int>(LayerEnum.Avertissement,2),

        new Tuple<LayerEnum, int>(LayerEnum.PointVisibilite,1),
        new Tuple<LayerEnum, int>(LayerEnum.AvertissementPicto,1),
    };
    }
}
