/*
 * Exposes the static methods of the Java class com/google/maps/android/PolyUtil to C# through JNI,
 * and every wrapper follows the same pattern. The class handle is looked up once and cached in
 * java_class_handle. Each method lazily fetches and caches its own static method ID, packs its
 * arguments into a stack-allocated JValue array in signature order, and invokes the matching
 * CallStatic*Method. Managed lists are copied into Java list local references before the call and
 * deleted in a finally block, and wrapper objects are kept alive until the call returns. Returned
 * Java lists and strings are converted back to managed values, and ownership of the returned local
 * reference passes to that conversion.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms {
	/// <summary>
	/// DoNotGenerateAcw=true means no Android callable wrapper Java class is generated for this
	/// type, so it binds to the existing Java class named here.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/maps/android/PolyUtil", DoNotGenerateAcw=true)]
	public class PolyUtil : Java.Lang.Object {


		/// <summary>
		/// Cached class handle, IntPtr.Zero until class_ref is first read and JNIEnv.FindClass
		/// fills it in.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass return the cached handle after
				// the first lookup instead of resolving the class name on every call.
				return JNIEnv.FindClass ("com/google/maps/android/PolyUtil", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this tells the Java.Lang.Object base which Java class and
		/// which managed type this binding corresponds to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PolyUtil); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer states how the wrapper treats ownership of
		/// the given JNI reference.
		/// </summary>
		protected PolyUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID cache for this overload, where IntPtr.Zero means not yet resolved. The field
		/// name spells out the JNI signature, so each overload gets its own slot.
		/// </summary>
		static IntPtr id_containsLocation_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_Z;
		/// <summary>
		/// In a JNI signature the parenthesized part lists the parameters and the letter after it
		/// is the return type. Here that means a LatLng, a java.util.List and Z (boolean),
		/// returning Z.
		/// </summary>
		[global::Android.Runtime.Register ("containsLocation", "(Lcom/google/android/gms/maps/model/LatLng;Ljava/util/List;Z)Z", "")]
		public static unsafe bool ContainsLocation (global::Android.Gms.Maps.Model.LatLng point, IList<global::Android.Gms.Maps.Model.LatLng> polygon, bool geodesic)
		{
			// The ID is resolved only once. GetStaticMethodID needs the exact name and signature,
			// and a mismatch makes the lookup fail rather than select another overload.
			if (id_containsLocation_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_Z == IntPtr.Zero)
				id_containsLocation_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_Z = JNIEnv.GetStaticMethodID (class_ref, "containsLocation", "(Lcom/google/android/gms/maps/model/LatLng;Ljava/util/List;Z)Z");
			// Copies the managed list into a new Java list and returns a local reference to it.
			// That reference must be released below, because local references are a limited
			// per-thread resource.
			IntPtr native_polygon = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (polygon);
			try {
				// Three slots, one per parameter of the JNI signature, filled in signature order;
				// the stack-allocated array lives only for this call.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (point);
				__args [1] = new JValue (native_polygon);
				__args [2] = new JValue (geodesic);
				// The Z return type in the signature is why CallStaticBooleanMethod is used here;
				// the call variant must match the declared return type.
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_containsLocation_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_Z, __args);
				return __ret;
			} finally {
				// Runs even if the Java call throws, so the temporary list reference is released
				// on every path.
				JNIEnv.DeleteLocalRef (native_polygon);
				// Keeps the wrappers reachable until after the native call, so their Java objects
				// are not released while Java is still using them.
				GC.KeepAlive (point);
				GC.KeepAlive (polygon);
			}
		}

		static IntPtr id_containsLocation_DDLjava_util_List_Z;
		/// <summary>
		/// Overload taking raw coordinates: the signature (DDLjava/util/List;Z)Z reads as double,
		/// double, List and boolean, returning boolean.
		/// </summary>
		[global::Android.Runtime.Register ("containsLocation", "(DDLjava/util/List;Z)Z", "")]
		public static unsafe bool ContainsLocation (double latitude, double longitude, IList<global::Android.Gms.Maps.Model.LatLng> polygon, bool geodesic)
		{
			if (id_containsLocation_DDLjava_util_List_Z == IntPtr.Zero)
				id_containsLocation_DDLjava_util_List_Z = JNIEnv.GetStaticMethodID (class_ref, "containsLocation", "(DDLjava/util/List;Z)Z");
			IntPtr native_polygon = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (polygon);
			try {
				// Four slots this time, for latitude, longitude, the list and the flag, in that
				// order.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (latitude);
				__args [1] = new JValue (longitude);
				__args [2] = new JValue (native_polygon);
				__args [3] = new JValue (geodesic);
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_containsLocation_DDLjava_util_List_Z, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_polygon);
				// Only polygon needs KeepAlive here, because latitude and longitude are passed by
				// value as doubles.
				GC.KeepAlive (polygon);
			}
		}

		static IntPtr id_decode_Ljava_lang_String_;
		[global::Android.Runtime.Register ("decode", "(Ljava/lang/String;)Ljava/util/List;", "")]
		public static unsafe IList<global::Android.Gms.Maps.Model.LatLng> Decode (string encodedPath)
		{
			if (id_decode_Ljava_lang_String_ == IntPtr.Zero)
				id_decode_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "decode", "(Ljava/lang/String;)Ljava/util/List;");
			// NewString creates a Java string local reference from encodedPath, and the finally
			// block frees it.
			IntPtr native_encodedPath = JNIEnv.NewString (encodedPath);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_encodedPath);
				// TransferLocalRef hands the returned list reference to the JavaList wrapper,
				// which then owns it, so it is not deleted here. The result wraps the Java list
				// that decode returned.
				IList<global::Android.Gms.Maps.Model.LatLng> __ret = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_decode_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Only the argument string is released; the returned list reference belongs to the
				// wrapper created above.
				JNIEnv.DeleteLocalRef (native_encodedPath);
			}
		}

		static IntPtr id_distanceToLine_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_;
		[global::Android.Runtime.Register ("distanceToLine", "(Lcom/google/android/gms/maps/model/LatLng;Lcom/google/android/gms/maps/model/LatLng;Lcom/google/android/gms/maps/model/LatLng;)D", "")]
		public static unsafe double DistanceToLine (global::Android.Gms.Maps.Model.LatLng p, global::Android.Gms.Maps.Model.LatLng start, global::Android.Gms.Maps.Model.LatLng end)
		{
			if (id_distanceToLine_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_ == IntPtr.Zero)
				id_distanceToLine_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_ = JNIEnv.GetStaticMethodID (class_ref, "distanceToLine", "(Lcom/google/android/gms/maps/model/LatLng;Lcom/google/android/gms/maps/model/LatLng;Lcom/google/android/gms/maps/model/LatLng;)D");
			// No list argument is converted here, so there is nothing to delete; the finally block
			// only keeps the three wrappers alive.
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p);
				__args [1] = new JValue (start);
				__args [2] = new JValue (end);
				// The D return type in the signature is why CallStaticDoubleMethod is used.
				double __ret = JNIEnv.CallStaticDoubleMethod  (class_ref, id_distanceToLine_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_, __args);
				return __ret;
			} finally {
				GC.KeepAlive (p);
				GC.KeepAlive (start);
				GC.KeepAlive (end);
			}
		}

		static IntPtr id_encode_Ljava_util_List_;
		[global::Android.Runtime.Register ("encode", "(Ljava/util/List;)Ljava/lang/String;", "")]
		public static unsafe string Encode (IList<global::Android.Gms.Maps.Model.LatLng> path)
		{
			if (id_encode_Ljava_util_List_ == IntPtr.Zero)
				id_encode_Ljava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "encode", "(Ljava/util/List;)Ljava/lang/String;");
			// The path is copied into a Java list before the call, and the finally block releases
			// it.
			IntPtr native_path = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (path);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_path);
				// GetString copies the returned Java string into a managed string. Because of
				// TransferLocalRef, it also releases the returned local reference.
				string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_encode_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_path);
				GC.KeepAlive (path);
			}
		}

		static IntPtr id_isClosedPolygon_Ljava_util_List_;
		[global::Android.Runtime.Register ("isClosedPolygon", "(Ljava/util/List;)Z", "")]
		public static unsafe bool IsClosedPolygon (IList<global::Android.Gms.Maps.Model.LatLng> poly)
		{
			if (id_isClosedPolygon_Ljava_util_List_ == IntPtr.Zero)
				id_isClosedPolygon_Ljava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "isClosedPolygon", "(Ljava/util/List;)Z");
			// The list is the only argument, so the array below has a single slot.
			IntPtr native_poly = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (poly);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_poly);
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isClosedPolygon_Ljava_util_List_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_poly);
				GC.KeepAlive (poly);
			}
		}

		/// <summary>
		/// First of two IsLocationOnEdge overloads, each with its own cached ID because the
		/// signatures differ.
		/// </summary>
		static IntPtr id_isLocationOnEdge_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_Z;
		[global::Android.Runtime.Register ("isLocationOnEdge", "(Lcom/google/android/gms/maps/model/LatLng;Ljava/util/List;Z)Z", "")]
		public static unsafe bool IsLocationOnEdge (global::Android.Gms.Maps.Model.LatLng point, IList<global::Android.Gms.Maps.Model.LatLng> polygon, bool geodesic)
		{
			if (id_isLocationOnEdge_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_Z == IntPtr.Zero)
				id_isLocationOnEdge_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_Z = JNIEnv.GetStaticMethodID (class_ref, "isLocationOnEdge", "(Lcom/google/android/gms/maps/model/LatLng;Ljava/util/List;Z)Z");
			IntPtr native_polygon = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (polygon);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (point);
				__args [1] = new JValue (native_polygon);
				__args [2] = new JValue (geodesic);
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isLocationOnEdge_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_Z, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_polygon);
				GC.KeepAlive (point);
				GC.KeepAlive (polygon);
			}
		}

		/// <summary>
		/// This overload adds a trailing D (double) tolerance parameter, hence ZD at the end of
		/// both the signature and the field name.
		/// </summary>
		static IntPtr id_isLocationOnEdge_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_ZD;
		[global::Android.Runtime.Register ("isLocationOnEdge", "(Lcom/google/android/gms/maps/model/LatLng;Ljava/util/List;ZD)Z", "")]
		public static unsafe bool IsLocationOnEdge (global::Android.Gms.Maps.Model.LatLng point, IList<global::Android.Gms.Maps.Model.LatLng> polygon, bool geodesic, double tolerance)
		{
			if (id_isLocationOnEdge_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_ZD == IntPtr.Zero)
				id_isLocationOnEdge_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_ZD = JNIEnv.GetStaticMethodID (class_ref, "isLocationOnEdge", "(Lcom/google/android/gms/maps/model/LatLng;Ljava/util/List;ZD)Z");
			// Marshaled exactly like the three-argument overload; only the signature and the
			// argument count differ.
			IntPtr native_polygon = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (polygon);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (point);
				__args [1] = new JValue (native_polygon);
				__args [2] = new JValue (geodesic);
				// tolerance goes in the fourth slot, matching its last position in the signature.
				__args [3] = new JValue (tolerance);
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isLocationOnEdge_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_ZD, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_polygon);
				GC.KeepAlive (point);
				GC.KeepAlive (polygon);
			}
		}

		/// <summary>
		/// Same marshaling as IsLocationOnEdge, but this resolves the Java method isLocationOnPath
		/// and passes the list as polyline.
		/// </summary>
		static IntPtr id_isLocationOnPath_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_Z;
		[global::Android.Runtime.Register ("isLocationOnPath", "(Lcom/google/android/gms/maps/model/LatLng;Ljava/util/List;Z)Z", "")]
		public static unsafe bool IsLocationOnPath (global::Android.Gms.Maps.Model.LatLng point, IList<global::Android.Gms.Maps.Model.LatLng> polyline, bool geodesic)
		{
			if (id_isLocationOnPath_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_Z == IntPtr.Zero)
				id_isLocationOnPath_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_Z = JNIEnv.GetStaticMethodID (class_ref, "isLocationOnPath", "(Lcom/google/android/gms/maps/model/LatLng;Ljava/util/List;Z)Z");
			IntPtr native_polyline = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (polyline);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (point);
				__args [1] = new JValue (native_polyline);
				__args [2] = new JValue (geodesic);
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isLocationOnPath_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_Z, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_polyline);
				GC.KeepAlive (point);
				GC.KeepAlive (polyline);
			}
		}

		/// <summary>
		/// Tolerance overload of IsLocationOnPath, matching the ZD signature.
		/// </summary>
		static IntPtr id_isLocationOnPath_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_ZD;
		[global::Android.Runtime.Register ("isLocationOnPath", "(Lcom/google/android/gms/maps/model/LatLng;Ljava/util/List;ZD)Z", "")]
		public static unsafe bool IsLocationOnPath (global::Android.Gms.Maps.Model.LatLng point, IList<global::Android.Gms.Maps.Model.LatLng> polyline, bool geodesic, double tolerance)
		{
			if (id_isLocationOnPath_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_ZD == IntPtr.Zero)
				id_isLocationOnPath_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_ZD = JNIEnv.GetStaticMethodID (class_ref, "isLocationOnPath", "(Lcom/google/android/gms/maps/model/LatLng;Ljava/util/List;ZD)Z");
			IntPtr native_polyline = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (polyline);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (point);
				__args [1] = new JValue (native_polyline);
				__args [2] = new JValue (geodesic);
				// The order here must stay point, list, boolean, double; JNI does not check that
				// JValue slots match the signature types.
				__args [3] = new JValue (tolerance);
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isLocationOnPath_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_ZD, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_polyline);
				GC.KeepAlive (point);
				GC.KeepAlive (polyline);
			}
		}

		/// <summary>
		/// Returns I (int), so the call below uses CallStaticIntMethod.
		/// </summary>
		static IntPtr id_locationIndexOnPath_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_Z;
		[global::Android.Runtime.Register ("locationIndexOnPath", "(Lcom/google/android/gms/maps/model/LatLng;Ljava/util/List;Z)I", "")]
		public static unsafe int LocationIndexOnPath (global::Android.Gms.Maps.Model.LatLng point, IList<global::Android.Gms.Maps.Model.LatLng> polyline, bool geodesic)
		{
			if (id_locationIndexOnPath_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_Z == IntPtr.Zero)
				id_locationIndexOnPath_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_Z = JNIEnv.GetStaticMethodID (class_ref, "locationIndexOnPath", "(Lcom/google/android/gms/maps/model/LatLng;Ljava/util/List;Z)I");
			IntPtr native_polyline = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (polyline);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (point);
				__args [1] = new JValue (native_polyline);
				__args [2] = new JValue (geodesic);
				// The int result is returned as is, with no conversion.
				int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_locationIndexOnPath_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_Z, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_polyline);
				GC.KeepAlive (point);
				GC.KeepAlive (polyline);
			}
		}

		/// <summary>
		/// Tolerance overload. Its list parameter is named poly rather than polyline, but it is
		/// marshaled the same way.
		/// </summary>
		static IntPtr id_locationIndexOnPath_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_ZD;
		[global::Android.Runtime.Register ("locationIndexOnPath", "(Lcom/google/android/gms/maps/model/LatLng;Ljava/util/List;ZD)I", "")]
		public static unsafe int LocationIndexOnPath (global::Android.Gms.Maps.Model.LatLng point, IList<global::Android.Gms.Maps.Model.LatLng> poly, bool geodesic, double tolerance)
		{
			if (id_locationIndexOnPath_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_ZD == IntPtr.Zero)
				id_locationIndexOnPath_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_ZD = JNIEnv.GetStaticMethodID (class_ref, "locationIndexOnPath", "(Lcom/google/android/gms/maps/model/LatLng;Ljava/util/List;ZD)I");
			IntPtr native_poly = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (poly);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (point);
				__args [1] = new JValue (native_poly);
				__args [2] = new JValue (geodesic);
				__args [3] = new JValue (tolerance);
				// CallStaticIntMethod again, with the fourth slot carrying the tolerance.
				int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_locationIndexOnPath_Lcom_google_android_gms_maps_model_LatLng_Ljava_util_List_ZD, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_poly);
				GC.KeepAlive (point);
				GC.KeepAlive (poly);
			}
		}

		/// <summary>
		/// Cache for simplify, which takes a List and a D (double) and returns a List.
		/// </summary>
		static IntPtr id_simplify_Ljava_util_List_D;
		[global::Android.Runtime.Register ("simplify", "(Ljava/util/List;D)Ljava/util/List;", "")]
		public static unsafe IList<global::Android.Gms.Maps.Model.LatLng> Simplify (IList<global::Android.Gms.Maps.Model.LatLng> poly, double tolerance)
		{
			if (id_simplify_Ljava_util_List_D == IntPtr.Zero)
				id_simplify_Ljava_util_List_D = JNIEnv.GetStaticMethodID (class_ref, "simplify", "(Ljava/util/List;D)Ljava/util/List;");
			IntPtr native_poly = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (poly);
			try {
				// Two slots: the converted list and then the tolerance.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_poly);
				__args [1] = new JValue (tolerance);
				// As in Decode, TransferLocalRef gives the returned list reference to the new
				// JavaList wrapper, so only the argument list is deleted in the finally block.
				IList<global::Android.Gms.Maps.Model.LatLng> __ret = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_simplify_Ljava_util_List_D, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_poly);
				// Keeps the managed source list reachable until the Java call has finished with
				// its copy.
				GC.KeepAlive (poly);
			}
		}

	}
}
