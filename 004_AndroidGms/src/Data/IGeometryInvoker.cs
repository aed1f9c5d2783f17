/*
 * Same bridge pattern as the DataPolygon wrapper, narrowed to the
 * com/google/maps/android/data/Geometry interface: the constructor validates the handle and keeps
 * a global class reference, getters cache method IDs lazily and convert results, and the n_
 * callbacks expose a managed IGeometry to Java.
 */
using System;
using System.Text;
using Java.Lang;
using Android.Runtime;

namespace Android.Gms.Data
{
    [global::Android.Runtime.Register("com/google/maps/android/data/Geometry", DoNotGenerateAcw = true)]
    internal class IGeometryInvoker : Java.Lang.Object, IGeometry
    {
        IntPtr class_ref;

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(IGeometryInvoker); }
        }

        public static new IGeometry GetObject(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IGeometry>(handle, transfer);
        }

        /// <summary>
        /// Evaluated before the base constructor, so a handle that is not a Geometry throws
        /// InvalidCastException before any wrapper owns it.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        Android.Runtime.JNIEnv.GetClassNameFromInstance(handle), "com.google.maps.android.data.Geometry"));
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

        public IGeometryInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // Needs Handle from the base constructor; only the global class reference is kept, and
            // the temporary local reference is freed.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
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
            IGeometry __this = global::Java.Lang.Object.GetObject<IGeometry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString creates a new local Java string that the JNI caller owns.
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
                // The method ID is looked up against the concrete runtime class, then cached;
                // TransferLocalRef releases the returned string reference after conversion.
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
            IGeometry __this = global::Java.Lang.Object.GetObject<IGeometry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.GeometryJavaObject());
        }
#pragma warning restore 0169

        IntPtr id_getGeometryObject;
        public Java.Lang.Object GeometryJavaObject()
        {
            if (id_getGeometryObject == IntPtr.Zero)
                id_getGeometryObject = JNIEnv.GetMethodID(class_ref, "getGeometryObject", "()Ljava/lang/Object;");
            // The Java result is wrapped as a plain Java.Lang.Object; callers must cast to a more
            // specific type themselves.
            return global::Java.Lang.Object.GetObject<Java.Lang.Object>(JNIEnv.CallObjectMethod(Handle, id_getGeometryObject), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Static class reference for Validate's instance check, resolved at type initialization.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass("com/google/maps/android/data/Geometry");
    }
}
