/*
 * Wraps an existing Java Layer object in a managed Layer by its JNI handle, without generating a
 * Java-side wrapper class.
 */
using System;
using Android.Gms.Data;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Runtime;

namespace Android.Gms.Data {
    [Register("com/google/maps/android/data/Layer", DoNotGenerateAcw = true)]
    internal class LayerInvoker : Layer {
        /// <summary>
        /// The transfer argument tells the base class how ownership of the handle passes to this
        /// object.
        /// </summary>
        public LayerInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer) { }

        protected override Type ThresholdType => typeof(LayerInvoker);
    }
}
