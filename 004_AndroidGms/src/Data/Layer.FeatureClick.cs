/*
 * Exposes the Java feature click listener of a Layer as a managed FeatureClick event. Adding a
 * handler attaches it to a listener implementor registered through SetOnFeatureClickListener, and
 * removing the last handler clears the Java listener.
 */
using System;
using Android.Gms.Maps;
using Android.Gms.Data.GeoJson;
using Java.Interop;
using Java.Lang;
using Android.Runtime;

namespace Android.Gms.Data
{
    public unsafe abstract partial class Layer
    {
        public event EventHandler<FeatureClickEventArgs> FeatureClick
        {
            add
            {
                EventHelper.AddEventHandler<IOnFeatureClickListener, IOnFeatureClickListenerImplementor>(ref weak_implementor_SetOnFeatureClickListener, __CreateIOnFeatureClickListenerImplementor, SetOnFeatureClickListener, __h => { __h.Handler += value; });
            }
            remove
            {
                // When __IsEmpty reports that no handlers are left, the listener is set to null on
                // the Java side.
                EventHelper.RemoveEventHandler<IOnFeatureClickListener, IOnFeatureClickListenerImplementor>(ref weak_implementor_SetOnFeatureClickListener, IOnFeatureClickListenerImplementor.__IsEmpty, __v => SetOnFeatureClickListener(null), __h => __h.Handler -= value);
            }
        }

        private IOnFeatureClickListenerImplementor __CreateIOnFeatureClickListenerImplementor()
        {
            return new IOnFeatureClickListenerImplementor(this);
        }
    }
}
