/*
 * Carries the Feature from a Java feature click callback to managed FeatureClick handlers,
 * read-only through P0.
 */
using System;
using Android.Gms.Data.GeoJson;
using Android.Runtime;
using Java.Lang;

namespace Android.Gms.Data
{
    public abstract partial class Layer
    {
        public class FeatureClickEventArgs : EventArgs
        {
            public FeatureClickEventArgs(Feature p0)
            {
                this.p0 = p0;
            }
            private Feature p0;
            public Feature P0 { get { return p0; } }
        }
    }
}
