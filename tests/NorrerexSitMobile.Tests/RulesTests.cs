/*
 * Tests two rules the map and the stored settings rest on. One is the drawing order the z-indexer
 * gives the map layers. The other is that each setting written to the store reads back, with a
 * null last location falling back to Trois-Rivières.
 */
using System;
using System.Globalization;
using System.Linq;
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Commun.Enums;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Host;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Xamarin.Forms.GoogleMaps;
using Xunit;

namespace Norrerex.Sit.Mobile.Tests
{
    /// <summary>Rules the map and the stored settings rest on.</summary>
    [Collection("App")]
    public class RulesTests
    {
        [Fact]
        public void Layers_are_drawn_in_the_order_of_the_z_indexer()
        {
            // Picto is at the bottom with 0 and Traversier is at 3. Visibility points sit above
            // warnings, here with 1 as the second argument, and warning pictos sit above
            // visibility points.
            Assert.Equal(0, ZIndexer.GetZIndex(LayerEnum.Picto));
            Assert.Equal(3, ZIndexer.GetZIndex(LayerEnum.Traversier));
            Assert.True(ZIndexer.GetZIndex(LayerEnum.PointVisibilite) > ZIndexer.GetZIndex(LayerEnum.Avertissement, 1));
            Assert.True(ZIndexer.GetZIndex(LayerEnum.AvertissementPicto) > ZIndexer.GetZIndex(LayerEnum.PointVisibilite));
        }

        [Fact]
        public void Settings_survive_a_round_trip_through_the_store()
        {
            // PowerOn gives a fresh store, so the defaults hold: a first start and the default
            // filters.
            Phone.PowerOn();
            var settings = Container.Resolve<ISettingService>();

            Assert.True(settings.IsFirstStart);
            Assert.Equal(Constantes.SavedFilters, settings.SavedFilters);
            settings.IsFirstStart = false;
            // Storing a null location reads back as the Trois-Rivières default.
            settings.LastLocation = null;
            settings.SavedLanguage = new CultureInfo("en");
            settings.SavedMapType = MapType.Satellite;
            settings.SavedFilters = new[] { "a", "b" };
            // A fixed time down to the second, so the round trip can be compared exactly.
            var read = new DateTime(2026, 1, 2, 3, 4, 5);
            settings.LastMessageRead = read;

            Assert.False(settings.IsFirstStart);
            Assert.Equal(Constantes.TroisRivieres.Latitude, settings.LastLocation.Latitude);
            Assert.Equal("en", settings.SavedLanguage.Name);
            Assert.Equal(MapType.Satellite, settings.SavedMapType);
            Assert.Equal(new[] { "a", "b" }, settings.SavedFilters.ToArray());
            Assert.Equal(read, settings.LastMessageRead);
        }
    }
}
