/*
 * Lets managed code build and read a Java polygon made of an outer ring and optional inner rings
 * (holes) of LatLng points, and lets Java call back into managed subclasses. The constructor
 * converts a managed list of rings to a Java list and creates the Java peer. Each property getter
 * calls the matching Java getter, caching the method ID on first use, and wraps the returned Java
 * list or string. The n_ statics serve the reverse direction when the instance is a managed
 * subclass. GeometryObject is computed only in managed code from the outer and inner boundary
 * properties, so it makes JNI calls on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Gms.Maps.Model;
using Android.Runtime;

namespace Android.Gms.Data.GeoJson
{
    // Metadata.xml XPath class reference: path=/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonPolygon']
    [global::Android.Runtime.Register("com/google/maps/android/data/geojson/GeoJsonPolygon", DoNotGenerateAcw=true)]
    public class GeoJsonPolygon : global::Java.Lang.Object, global::Android.Gms.Data.IDataPolygon, IGeometry
    {
        /// <summary>
        /// Caches the Java class reference after the first class_ref lookup; every method ID in
        /// this class is resolved against it.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/google/maps/android/data/geojson/GeoJsonPolygon", ref java_class_handle);
            }
        }

        /// <summary>
        /// Names the Java class whose own implementations a managed subclass reaches through the
        /// nonvirtual calls below.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (GeoJsonPolygon); }
        }

        /// <summary>
        /// Lets the runtime wrap an existing Java polygon instead of creating a new one.
        /// </summary>
        protected GeoJsonPolygon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }


        static IntPtr id_ctor_Ljava_util_List_;
        [Android.Runtime.RegisterAttribute (".ctor", "(Ljava/util/List;)V", "")]
        public unsafe GeoJsonPolygon (global::System.Collections.Generic.IList<global::System.Collections.Generic.IList<Android.Gms.Maps.Model.LatLng>> coordinates) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // When the Java peer already exists, the coordinates are neither converted nor sent to
            // Java again.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // The whole nested list is turned into a Java list under one local reference before
            // either creation path runs, because both paths pass it as the single constructor
            // argument.
            IntPtr native_coordinates = global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<Android.Gms.Maps.Model.LatLng>>.ToLocalJniHandle (coordinates);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_coordinates);
                // A managed subclass is created from its own Java type, using the same
                // (Ljava/util/List;)V signature and argument, so that Java calls on it can
                // dispatch into managed overrides.
                if (((object) this).GetType () != typeof (GeoJsonPolygon)) {
                    SetHandle (
                            global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "(Ljava/util/List;)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(Ljava/util/List;)V", __args);
                    return;
                }

                // Only reached for the exact type; the constructor ID is cached for later
                // instances.
                if (id_ctor_Ljava_util_List_ == IntPtr.Zero)
                    id_ctor_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/List;)V");
                SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_List_, __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Ljava_util_List_, __args);
            } finally {
                // Runs on every path, including the early return for subclasses and any exception
                // from instance creation, so the coordinates reference never leaks; KeepAlive
                // holds the managed list until this point.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_coordinates);
                GC.KeepAlive (coordinates);
            }
        }

        static Delegate cb_getCoordinates;
#pragma warning disable 0169
        /// <summary>
        /// Lazily creates the delegate that Java invokes for getCoordinates on managed subclasses,
        /// then reuses it.
        /// </summary>
        static Delegate GetGetCoordinatesHandler ()
        {
            if (cb_getCoordinates == null)
                cb_getCoordinates = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCoordinates);
            return cb_getCoordinates;
        }

        /// <summary>
        /// Reads the managed Coordinates property, which may be overridden, and returns it to Java
        /// as a new local reference to a Java list.
        /// </summary>
        static IntPtr n_GetCoordinates (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Data.GeoJson.GeoJsonPolygon __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.GeoJson.GeoJsonPolygon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<Android.Gms.Maps.Model.LatLng>>.ToLocalJniHandle (__this.Coordinates);
        }
#pragma warning restore 0169

        static IntPtr id_getCoordinates;
        public virtual unsafe global::System.Collections.Generic.IList<global::System.Collections.Generic.IList<Android.Gms.Maps.Model.LatLng>> Coordinates {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonPolygon']/method[@name='getCoordinates' and count(parameter)=0]"
            [Register ("getCoordinates", "()Ljava/util/List;", "GetGetCoordinatesHandler")]
            get {
                // The cached ID is used only in the virtual branch; the subclass branch resolves
                // getCoordinates on ThresholdClass on each call.
                if (id_getCoordinates == IntPtr.Zero)
                    id_getCoordinates = JNIEnv.GetMethodID (class_ref, "getCoordinates", "()Ljava/util/List;");
                // The returned list is wrapped with TransferLocalRef, so the wrapper takes over
                // the local reference that Java returned.
                if (((object) this).GetType () == ThresholdType)
                    return global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<Android.Gms.Maps.Model.LatLng>>.FromJniHandle (global::Android.Runtime.JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCoordinates), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<Android.Gms.Maps.Model.LatLng>>.FromJniHandle (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getCoordinates", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getGeometryType;
#pragma warning disable 0169
        static Delegate GetGetGeometryTypeHandler ()
        {
            if (cb_getGeometryType == null)
                cb_getGeometryType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGeometryType);
            return cb_getGeometryType;
        }

        /// <summary>
        /// Converts the managed GeometryType string into a new Java string that is handed back to
        /// Java as the result.
        /// </summary>
        static IntPtr n_GetGeometryType (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Data.GeoJson.GeoJsonPolygon __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.GeoJson.GeoJsonPolygon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.NewString (__this.GeometryType);
        }
#pragma warning restore 0169

        static IntPtr id_getGeometryType;
        public virtual unsafe string GeometryType {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonPolygon']/method[@name='getGeometryType' and count(parameter)=0]"
            [Register ("getGeometryType", "()Ljava/lang/String;", "GetGetGeometryTypeHandler")]
            get {
                if (id_getGeometryType == IntPtr.Zero)
                    id_getGeometryType = JNIEnv.GetMethodID (class_ref, "getGeometryType", "()Ljava/lang/String;");
                // JNIEnv.GetString reads the returned Java string into a managed string and takes
                // over the local reference.
                if (((object) this).GetType () == ThresholdType)
                    return JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getGeometryType), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getGeometryType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getInnerBoundaryCoordinates;
#pragma warning disable 0169
        static Delegate GetGetInnerBoundaryCoordinatesHandler ()
        {
            if (cb_getInnerBoundaryCoordinates == null)
                cb_getInnerBoundaryCoordinates = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInnerBoundaryCoordinates);
            return cb_getInnerBoundaryCoordinates;
        }

        /// <summary>
        /// Handles Java's getInnerBoundaryCoordinates on a managed subclass by returning the
        /// managed property as a Java list.
        /// </summary>
        static IntPtr n_GetInnerBoundaryCoordinates (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Data.GeoJson.GeoJsonPolygon __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.GeoJson.GeoJsonPolygon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<Android.Gms.Maps.Model.LatLng>>.ToLocalJniHandle (__this.InnerBoundaryCoordinates);
        }
#pragma warning restore 0169

        static IntPtr id_getInnerBoundaryCoordinates;
        /// <summary>
        /// The Java getter is bound with an ArrayList return type, which the lookup signature below
        /// must match exactly or GetMethodID will not find it, even though the value is exposed as
        /// a general IList of rings.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::System.Collections.Generic.IList<Android.Gms.Maps.Model.LatLng>> InnerBoundaryCoordinates {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonPolygon']/method[@name='getInnerBoundaryCoordinates' and count(parameter)=0]"
            [Register ("getInnerBoundaryCoordinates", "()Ljava/util/ArrayList;", "GetGetInnerBoundaryCoordinatesHandler")]
            get {
                if (id_getInnerBoundaryCoordinates == IntPtr.Zero)
                    id_getInnerBoundaryCoordinates = JNIEnv.GetMethodID (class_ref, "getInnerBoundaryCoordinates", "()Ljava/util/ArrayList;");
                if (((object) this).GetType () == ThresholdType)
                    return global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<Android.Gms.Maps.Model.LatLng>>.FromJniHandle (global::Android.Runtime.JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getInnerBoundaryCoordinates), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<Android.Gms.Maps.Model.LatLng>>.FromJniHandle (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getInnerBoundaryCoordinates", "()Ljava/util/ArrayList;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getOuterBoundaryCoordinates;
#pragma warning disable 0169
        static Delegate GetGetOuterBoundaryCoordinatesHandler ()
        {
            if (cb_getOuterBoundaryCoordinates == null)
                cb_getOuterBoundaryCoordinates = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOuterBoundaryCoordinates);
            return cb_getOuterBoundaryCoordinates;
        }

        /// <summary>
        /// Unlike the inner boundary, which is a list of rings, the outer boundary is a single
        /// ring, so it is marshalled as a flat list of points.
        /// </summary>
        static IntPtr n_GetOuterBoundaryCoordinates (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Data.GeoJson.GeoJsonPolygon __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.GeoJson.GeoJsonPolygon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (__this.OuterBoundaryCoordinates);
        }
#pragma warning restore 0169

        static IntPtr id_getOuterBoundaryCoordinates;
        /// <summary>
        /// Returns the single outer ring as a list of points; like the inner boundary, its Java
        /// getter signature names ArrayList.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Android.Gms.Maps.Model.LatLng> OuterBoundaryCoordinates {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonPolygon']/method[@name='getOuterBoundaryCoordinates' and count(parameter)=0]"
            [Register ("getOuterBoundaryCoordinates", "()Ljava/util/ArrayList;", "GetGetOuterBoundaryCoordinatesHandler")]
            get {
                if (id_getOuterBoundaryCoordinates == IntPtr.Zero)
                    id_getOuterBoundaryCoordinates = JNIEnv.GetMethodID (class_ref, "getOuterBoundaryCoordinates", "()Ljava/util/ArrayList;");
                if (((object) this).GetType () == ThresholdType)
                    return global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.FromJniHandle (global::Android.Runtime.JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getOuterBoundaryCoordinates), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.FromJniHandle (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getOuterBoundaryCoordinates", "()Ljava/util/ArrayList;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getType;
#pragma warning disable 0169
        static Delegate GetGetTypeHandler ()
        {
            if (cb_getType == null)
                cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
            return cb_getType;
        }

        /// <summary>
        /// Java's getType on a managed subclass is answered from the managed Type property.
        /// </summary>
        static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Data.GeoJson.GeoJsonPolygon __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.GeoJson.GeoJsonPolygon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.NewString (__this.Type);
        }
#pragma warning restore 0169

        static IntPtr id_getType;
        public virtual unsafe string Type {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonPolygon']/method[@name='getType' and count(parameter)=0]"
            [Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
            get {
                if (id_getType == IntPtr.Zero)
                    id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/String;");
                if (((object) this).GetType () == ThresholdType)
                    return JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getType), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getGeometryObject;
#pragma warning disable 0169
        static Delegate GetGeometryJavaObjectHandler ()
        {
            if (cb_getGeometryObject == null)
                cb_getGeometryObject = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GeometryJavaObject);
            return cb_getGeometryObject;
        }

        /// <summary>
        /// Returns the managed GeometryJavaObject result to Java as a new local reference to the
        /// Java object.
        /// </summary>
        static IntPtr n_GeometryJavaObject (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Data.GeoJson.GeoJsonPolygon __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.GeoJson.GeoJsonPolygon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GeometryJavaObject ());
        }
#pragma warning restore 0169

        static IntPtr id_getGeometryObject;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonPolygon']/method[@name='getGeometryObject' and count(parameter)=0]"
        [Register ("getGeometryObject", "()Ljava/lang/Object;", "GetGeometryJavaObjectHandler")]
        [return: global::Android.Runtime.GeneratedEnum]
        public virtual unsafe global::Java.Lang.Object GeometryJavaObject ()
        {
            // The result is typed only as Java.Lang.Object, and callers must cast it themselves.
            if (id_getGeometryObject == IntPtr.Zero)
                id_getGeometryObject = JNIEnv.GetMethodID (class_ref, "getGeometryObject", "()Ljava/lang/Object;");
            // Both branches wrap the returned reference with TransferLocalRef.
            if (((object) this).GetType () == ThresholdType)
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (global::Android.Runtime.JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getGeometryObject), JniHandleOwnership.TransferLocalRef);
            else
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getGeometryObject", "()Ljava/lang/Object;")), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Gives one ring list for the whole polygon, with the outer ring at index 0 and each inner
        /// ring after it in the order InnerBoundaryCoordinates returns them. With an outer ring of
        /// 5 points and two holes, the result holds 3 lists.
        /// </summary>
        public global::System.Collections.Generic.IList<global::System.Collections.Generic.IList<Android.Gms.Maps.Model.LatLng>> GeometryObject
        {
            get
            {
                // ToList copies the points into a new managed List, so changing the returned rings
                // does not change the Java polygon.
                var rings = new List<IList<LatLng>>
                {
                    OuterBoundaryCoordinates.ToList()
                };
                // With no holes the loop adds nothing and the result holds only the outer ring.
                // Each read calls both boundary getters again across JNI.
                foreach (var hole in InnerBoundaryCoordinates)
                {
                    rings.Add(hole.ToList());
                }
                // A new list is built on every read, so callers that use it repeatedly should keep
                // their own copy.
                return rings;
            }
        }
    }
}
