// Replacement of Xamarin.Forms.Maps (not served here): the map's region and pins with real
// arithmetic; no tiles, drawing them is the renderer's.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Xamarin
{
    public static class FormsMaps
    {
        public static void Init(Android.App.Activity activity, Android.OS.Bundle bundle) { }
    }
}

namespace Xamarin.Forms.Maps
{
    public struct Position
    {
        public Position(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; }
        public double Longitude { get; }
        public override string ToString() => FormattableString.Invariant($"{Latitude:0.000000}, {Longitude:0.000000}");
    }

    public struct Distance
    {
        public Distance(double meters) { Meters = meters; }
        public double Meters { get; }
        public double Kilometers => Meters / 1000;
        public static Distance FromMiles(double miles) => new Distance(miles * 1609.344);
    }

    public class MapSpan
    {
        const double KilometersPerDegree = 111.32;

        public MapSpan(Position center, double latitudeDegrees)
        {
            Center = center;
            LatitudeDegrees = latitudeDegrees;
        }

        public Position Center { get; }
        public double LatitudeDegrees { get; }
        /// <summary>
        /// A span of 0.1 degrees gives 0.05 × 111.32 × 1000 = 5566 m.
        /// </summary>
        public Distance Radius => new Distance(LatitudeDegrees / 2 * KilometersPerDegree * 1000);

        public static MapSpan FromCenterAndRadius(Position center, Distance radius) =>
            new MapSpan(center, 2 * radius.Kilometers / KilometersPerDegree);
    }

    public enum PinType { Generic, Place, SavedPin, SearchResult }

    public class Pin
    {
        public PinType Type { get; set; }
        public Position Position { get; set; }
        public string Label { get; set; }
        public string Address { get; set; }
    }

    public class Map : View
    {
        /// <summary>
        /// The region stays the one given here, with no MoveToRegion and no longitude extent,
        /// unlike the library's Map and MapSpan.
        /// </summary>
        public Map(MapSpan region) { VisibleRegion = region; }

        public MapSpan VisibleRegion { get; }
        public bool IsShowingUser { get; set; }
        public IList<Pin> Pins { get; } = new List<Pin>();

        public override string ToString() =>
            $"(map around {VisibleRegion.Center}, radius {VisibleRegion.Radius.Meters:0} m)" +
            string.Concat(Pins.Select(p => $"\n(pin {p.Label}, {p.Address} at {p.Position})"));
    }
}
