/*
 * Lets managed code call a Java com/google/maps/android/data/DataPolygon object through the
 * IDataPolygon interface, and lets Java call back into a managed IDataPolygon. The constructor
 * rejects handles of any other Java type, then keeps a global reference to the object's runtime
 * class. Each property or method looks up its Java method ID against that class on first use,
 * caches it, calls it and turns the returned local reference into a managed list, string or
 * object. The static n_ methods go the other way, and each Get...Handler builds and caches a
 * delegate for one of them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Java.Lang;
using Android.Runtime;

namespace Android.Gms.Data
{
    [global::Android.Runtime.Register("com/google/maps/android/data/DataPolygon", DoNotGenerateAcw = true)]
    internal class IDataPolygonInvoker : Java.Lang.Object, IDataPolygon
    {
        /// <summary>
        /// Global reference to the wrapped object's own class, so method IDs can be looked up after
        /// the constructor's JNI frame is gone; zero once disposed.
        /// </summary>
        IntPtr class_ref;

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(IDataPolygonInvoker); }
        }

        public static new IDataPolygon GetObject(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IDataPolygon>(handle, transfer);
        }

        /// <summary>
        /// Runs inside the base constructor argument, so a handle of the wrong Java type throws
        /// InvalidCastException before the base constructor receives it.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        Android.Runtime.JNIEnv.GetClassNameFromInstance(handle), "com.google.maps.android.data.DataPolygon"));
            return handle;
        }

        /// <summary>
        /// Zeroing class_ref after deleting it keeps a second Dispose from deleting the same global
        /// reference twice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IDataPolygonInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // Handle is set by the base constructor, so this must follow it; GetObjectClass gives
            // a local reference, which is promoted to a global one and then freed.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        /// <summary>
        /// Created on the first handler request and reused after that.
        /// </summary>
        static Delegate cb_getInnerBoundaryCoordinates;
#pragma warning disable 0169
        static Delegate GetGetInnerBoundaryCoordinatesHandler()
        {
            if (cb_getInnerBoundaryCoordinates == null)
                cb_getInnerBoundaryCoordinates = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetInnerBoundaryCoordinates);
            return cb_getInnerBoundaryCoordinates;
        }

        /// <summary>
        /// DoNotTransfer because the Java caller still owns native__this; the returned list of
        /// lists is a new local reference handed back to Java.
        /// </summary>
        static IntPtr n_GetInnerBoundaryCoordinates(IntPtr jnienv, IntPtr native__this)
        {
            IDataPolygon __this = global::Java.Lang.Object.GetObject<IDataPolygon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<System.Collections.Generic.IList<Android.Gms.Maps.Model.LatLng>>.ToLocalJniHandle(__this.InnerBoundaryCoordinates);
        }
#pragma warning restore 0169

        /// <summary>
        /// Zero means getInnerBoundaryCoordinates has not been looked up yet; after the first
        /// lookup the ID is reused.
        /// </summary>
        IntPtr id_getInnerBoundaryCoordinates;
        public System.Collections.Generic.IList<System.Collections.Generic.IList<Android.Gms.Maps.Model.LatLng>> InnerBoundaryCoordinates
        {
            get
            {
                if (id_getInnerBoundaryCoordinates == IntPtr.Zero)
                    id_getInnerBoundaryCoordinates = JNIEnv.GetMethodID(class_ref, "getInnerBoundaryCoordinates", "()Ljava/util/List;");
                // TransferLocalRef gives the returned list wrapper ownership of the local
                // reference from CallObjectMethod, so it is released with the wrapper.
                return JavaList<System.Collections.Generic.IList<Android.Gms.Maps.Model.LatLng>>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getInnerBoundaryCoordinates), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getOuterBoundaryCoordinates;
#pragma warning disable 0169
        static Delegate GetGetOuterBoundaryCoordinatesHandler()
        {
            if (cb_getOuterBoundaryCoordinates == null)
                cb_getOuterBoundaryCoordinates = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetOuterBoundaryCoordinates);
            return cb_getOuterBoundaryCoordinates;
        }

        static IntPtr n_GetOuterBoundaryCoordinates(IntPtr jnienv, IntPtr native__this)
        {
            IDataPolygon __this = global::Java.Lang.Object.GetObject<IDataPolygon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same as the inner boundary callback, but for a single flat list of LatLng points.
            return JavaList<Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle(__this.OuterBoundaryCoordinates);
        }
#pragma warning restore 0169

        IntPtr id_getOuterBoundaryCoordinates;
        public System.Collections.Generic.IList<Android.Gms.Maps.Model.LatLng> OuterBoundaryCoordinates
        {
            get
            {
                if (id_getOuterBoundaryCoordinates == IntPtr.Zero)
                    id_getOuterBoundaryCoordinates = JNIEnv.GetMethodID(class_ref, "getOuterBoundaryCoordinates", "()Ljava/util/List;");
                // The descriptor says no arguments and a java.util.List result, which is wrapped
                // as a list of LatLng.
                return JavaList<Android.Gms.Maps.Model.LatLng>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getOuterBoundaryCoordinates), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getGeometryType;
#pragma warning disable 0169
        static Delegate GetGetGeometryTypeHandler()
        {
            if (cb_getGeometryType == null)
                cb_getGeometryType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetGeometryType);
            return cb_getGeometryType;
        }

        static IntPtr n_GetGeometryType(IntPtr jnienv, IntPtr native__this)
        {
            IDataPolygon __this = global::Java.Lang.Object.GetObject<IDataPolygon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GeometryType is inherited from IGeometry, which IDataPolygon extends. The Java string
            // is a new local reference for the caller.
            return JNIEnv.NewString(__this.GeometryType);
        }
#pragma warning restore 0169

        IntPtr id_getGeometryType;
        public string GeometryType
        {
            get
            {
                if (id_getGeometryType == IntPtr.Zero)
                    id_getGeometryType = JNIEnv.GetMethodID(class_ref, "getGeometryType", "()Ljava/lang/String;");
                // GetString copies the Java string into a managed string and, with
                // TransferLocalRef, releases the local reference.
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getGeometryType), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getGeometryObject;
#pragma warning disable 0169
        static Delegate GetGeometryJavaObjectHandler()
        {
            if (cb_getGeometryObject == null)
                cb_getGeometryObject = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GeometryJavaObject);
            return cb_getGeometryObject;
        }

        static IntPtr n_GeometryJavaObject(IntPtr jnienv, IntPtr native__this)
        {
            IDataPolygon __this = global::Java.Lang.Object.GetObject<IDataPolygon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a fresh local reference to the managed object's Java
            // peer.
            return JNIEnv.ToLocalJniHandle(__this.GeometryJavaObject());
        }
#pragma warning restore 0169

        IntPtr id_getGeometryObject;
        public Java.Lang.Object GeometryJavaObject()
        {
            if (id_getGeometryObject == IntPtr.Zero)
                id_getGeometryObject = JNIEnv.GetMethodID(class_ref, "getGeometryObject", "()Ljava/lang/Object;");
            // The result is typed only as Java.Lang.Object, because the Java method returns
            // java.lang.Object.
            return global::Java.Lang.Object.GetObject<Java.Lang.Object>(JNIEnv.CallObjectMethod(Handle, id_getGeometryObject), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Resolved once when the type is initialized and used only by Validate for the instance
        /// check.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass("com/google/maps/android/data/DataPolygon");
    }
}
