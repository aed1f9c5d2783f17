/*
 * Exposes the static helpers of the Java class com/google/maps/android/SphericalUtil to C# by
 * forwarding each call over JNI. No geometry is computed on the managed side. Every public method
 * follows the same sequence. It resolves and caches the Java method ID on first use, packs the
 * arguments into a stack-allocated JValue array, and invokes the static Java method through
 * class_ref. It then keeps the managed arguments alive until the call returns. List arguments are
 * converted into a temporary local Java list reference that is deleted afterwards, and LatLng
 * results are wrapped in managed objects that take over the returned reference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Android.Gms.Maps.Model;
using Object = Java.Lang.Object;


namespace Android.Gms {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android']/class[@name='SphericalUtil']"
	[global::Android.Runtime.Register ("com/google/maps/android/SphericalUtil", DoNotGenerateAcw=true)]
	public class SphericalUtil : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI class reference, filled in by JNIEnv.FindClass through its ref argument;
		/// IntPtr.Zero means the class has not been looked up yet. The new modifier hides the
		/// member of the same name on Java.Lang.Object.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every JNI call in this class goes through this property, so the class lookup happens on
		/// first access and later accesses reuse java_class_handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/google/maps/android/SphericalUtil", ref java_class_handle); }
		}

		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
		/// managed type this binding stands for, so the base can tell this exact type apart from a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SphericalUtil); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes ownership of
		/// javaReference or leaves it with the caller. The class has no public constructor, so
		/// managed callers use only the static members.
		/// </summary>
		protected SphericalUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Java method ID for computeArea, resolved lazily: it stays IntPtr.Zero until the first
		/// ComputeArea call and is reused afterwards. Each method below has its own field of this
		/// kind.
		/// </summary>
		static IntPtr id_computeArea_Ljava_util_List_;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='SphericalUtil']/method[@name='computeArea' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.google.android.gms.maps.model.LatLng&gt;']]"
		[Register ("computeArea", "(Ljava/util/List;)D", "")]
		public static unsafe double ComputeArea (IList<global::Android.Gms.Maps.Model.LatLng> path)
		{
			// A JNI method ID stays valid while its class is loaded, so the lookup by name and
			// signature is done once; the signature string must match the Java method exactly or
			// the lookup fails.
			if (id_computeArea_Ljava_util_List_ == IntPtr.Zero)
				id_computeArea_Ljava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "computeArea", "(Ljava/util/List;)D");
			// Converts the managed list into a local Java list reference; a path of three LatLng
			// points still yields one handle, placed in the single argument slot.
			IntPtr native_path = JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (path);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_path);
 				double __ret = JNIEnv.CallStaticDoubleMethod  (class_ref, id_computeArea_Ljava_util_List_, __args);
				return __ret;
			} finally {
				// Runs even if the Java call throws, so the local reference from ToLocalJniHandle
				// is always released and does not accumulate in the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_path);
				// Keeps path reachable until the native call has finished, so nothing backing it
				// is collected while Java may still read it.
				GC.KeepAlive (path);
			}
		}

		/// <summary>
		/// Method ID for computeDistanceBetween, cached the same way as the one for computeArea.
		/// </summary>
		static IntPtr id_computeDistanceBetween_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='SphericalUtil']/method[@name='computeDistanceBetween' and count(parameter)=2 and parameter[1][@type='com.google.android.gms.maps.model.LatLng'] and parameter[2][@type='com.google.android.gms.maps.model.LatLng']]"
		[Register ("computeDistanceBetween", "(Lcom/google/android/gms/maps/model/LatLng;Lcom/google/android/gms/maps/model/LatLng;)D", "")]
		public static unsafe double ComputeDistanceBetween (global::Android.Gms.Maps.Model.LatLng from, global::Android.Gms.Maps.Model.LatLng to)
		{
			if (id_computeDistanceBetween_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_ == IntPtr.Zero)
				id_computeDistanceBetween_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_ = JNIEnv.GetStaticMethodID (class_ref, "computeDistanceBetween", "(Lcom/google/android/gms/maps/model/LatLng;Lcom/google/android/gms/maps/model/LatLng;)D");
			JValue* __args = stackalloc JValue [2];
			// A JValue built from a Java.Lang.Object passes that wrapper's existing handle, so
			// unlike the list methods no temporary reference is created or deleted here.
			__args [0] = new JValue (from);
			__args [1] = new JValue (to);
 			double __ret = JNIEnv.CallStaticDoubleMethod  (class_ref, id_computeDistanceBetween_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_, __args);
			// Placed after the Java call so that from and to cannot be finalized, which would
			// release their handles, while Java still uses them.
			GC.KeepAlive (from);
			GC.KeepAlive (to);
			return __ret;
		}

		static IntPtr id_computeHeading_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='SphericalUtil']/method[@name='computeHeading' and count(parameter)=2 and parameter[1][@type='com.google.android.gms.maps.model.LatLng'] and parameter[2][@type='com.google.android.gms.maps.model.LatLng']]"
		[Register ("computeHeading", "(Lcom/google/android/gms/maps/model/LatLng;Lcom/google/android/gms/maps/model/LatLng;)D", "")]
		public static unsafe double ComputeHeading (global::Android.Gms.Maps.Model.LatLng from, global::Android.Gms.Maps.Model.LatLng to)
		{
			// Same lazy lookup as the other methods; computeHeading has the same signature as
			// computeDistanceBetween, taking two LatLng and returning a double, and only the name
			// differs.
			if (id_computeHeading_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_ == IntPtr.Zero)
				id_computeHeading_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_ = JNIEnv.GetStaticMethodID (class_ref, "computeHeading", "(Lcom/google/android/gms/maps/model/LatLng;Lcom/google/android/gms/maps/model/LatLng;)D");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (from);
			__args [1] = new JValue (to);
 			double __ret = JNIEnv.CallStaticDoubleMethod  (class_ref, id_computeHeading_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_, __args);
			GC.KeepAlive (from);
			GC.KeepAlive (to);
			return __ret;
		}

		static IntPtr id_computeLength_Ljava_util_List_;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='SphericalUtil']/method[@name='computeLength' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.google.android.gms.maps.model.LatLng&gt;']]"
		[Register ("computeLength", "(Ljava/util/List;)D", "")]
		public static unsafe double ComputeLength (IList<global::Android.Gms.Maps.Model.LatLng> path)
		{
			if (id_computeLength_Ljava_util_List_ == IntPtr.Zero)
				id_computeLength_Ljava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "computeLength", "(Ljava/util/List;)D");
			// Same list handling as ComputeArea: a local Java list reference is created here and
			// released in the finally block.
			IntPtr native_path = JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (path);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_path);
 				double __ret = JNIEnv.CallStaticDoubleMethod  (class_ref, id_computeLength_Ljava_util_List_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_path);
				GC.KeepAlive (path);
			}
		}

		/// <summary>
		/// Method ID for computeOffset, whose signature takes one LatLng and two doubles and
		/// returns a LatLng.
		/// </summary>
		static IntPtr id_computeOffset_Lcom_google_android_gms_maps_model_LatLng_DD;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='SphericalUtil']/method[@name='computeOffset' and count(parameter)=3 and parameter[1][@type='com.google.android.gms.maps.model.LatLng'] and parameter[2][@type='double'] and parameter[3][@type='double']]"
		[Register ("computeOffset", "(Lcom/google/android/gms/maps/model/LatLng;DD)Lcom/google/android/gms/maps/model/LatLng;", "")]
		public static unsafe global::Android.Gms.Maps.Model.LatLng ComputeOffset (global::Android.Gms.Maps.Model.LatLng from, double distance, double heading)
		{
			if (id_computeOffset_Lcom_google_android_gms_maps_model_LatLng_DD == IntPtr.Zero)
				id_computeOffset_Lcom_google_android_gms_maps_model_LatLng_DD = JNIEnv.GetStaticMethodID (class_ref, "computeOffset", "(Lcom/google/android/gms/maps/model/LatLng;DD)Lcom/google/android/gms/maps/model/LatLng;");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (from);
			// distance and heading are plain doubles passed by value, so unlike from they need no
			// KeepAlive.
			__args [1] = new JValue (distance);
			__args [2] = new JValue (heading);
			// TransferLocalRef hands the local reference returned by Java to the new managed
			// LatLng, which then owns it, so this method does not delete it itself.
			global::Android.Gms.Maps.Model.LatLng __ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.LatLng> (JNIEnv.CallStaticObjectMethod  (class_ref, id_computeOffset_Lcom_google_android_gms_maps_model_LatLng_DD, __args), JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (from);
			return __ret;
		}

		static IntPtr id_computeOffsetOrigin_Lcom_google_android_gms_maps_model_LatLng_DD;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='SphericalUtil']/method[@name='computeOffsetOrigin' and count(parameter)=3 and parameter[1][@type='com.google.android.gms.maps.model.LatLng'] and parameter[2][@type='double'] and parameter[3][@type='double']]"
		[Register ("computeOffsetOrigin", "(Lcom/google/android/gms/maps/model/LatLng;DD)Lcom/google/android/gms/maps/model/LatLng;", "")]
		public static unsafe global::Android.Gms.Maps.Model.LatLng ComputeOffsetOrigin (global::Android.Gms.Maps.Model.LatLng to, double distance, double heading)
		{
			if (id_computeOffsetOrigin_Lcom_google_android_gms_maps_model_LatLng_DD == IntPtr.Zero)
				id_computeOffsetOrigin_Lcom_google_android_gms_maps_model_LatLng_DD = JNIEnv.GetStaticMethodID (class_ref, "computeOffsetOrigin", "(Lcom/google/android/gms/maps/model/LatLng;DD)Lcom/google/android/gms/maps/model/LatLng;");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (to);
			__args [1] = new JValue (distance);
			__args [2] = new JValue (heading);
			// Mirrors ComputeOffset with the same signature and ownership transfer; here the
			// LatLng argument is named to, and it is the only object kept alive after the call.
			global::Android.Gms.Maps.Model.LatLng __ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.LatLng> (JNIEnv.CallStaticObjectMethod  (class_ref, id_computeOffsetOrigin_Lcom_google_android_gms_maps_model_LatLng_DD, __args), JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (to);
			return __ret;
		}

		static IntPtr id_computeSignedArea_Ljava_util_List_;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='SphericalUtil']/method[@name='computeSignedArea' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.google.android.gms.maps.model.LatLng&gt;']]"
		[Register ("computeSignedArea", "(Ljava/util/List;)D", "")]
		public static unsafe double ComputeSignedArea (IList<global::Android.Gms.Maps.Model.LatLng> path)
		{
			if (id_computeSignedArea_Ljava_util_List_ == IntPtr.Zero)
				id_computeSignedArea_Ljava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "computeSignedArea", "(Ljava/util/List;)D");
			// Same list conversion and cleanup as ComputeArea; the two methods differ only in the
			// Java method they call.
			IntPtr native_path = JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (path);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_path);
 				double __ret = JNIEnv.CallStaticDoubleMethod  (class_ref, id_computeSignedArea_Ljava_util_List_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_path);
				GC.KeepAlive (path);
			}
		}

		static IntPtr id_interpolate_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_D;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='SphericalUtil']/method[@name='interpolate' and count(parameter)=3 and parameter[1][@type='com.google.android.gms.maps.model.LatLng'] and parameter[2][@type='com.google.android.gms.maps.model.LatLng'] and parameter[3][@type='double']]"
		[Register ("interpolate", "(Lcom/google/android/gms/maps/model/LatLng;Lcom/google/android/gms/maps/model/LatLng;D)Lcom/google/android/gms/maps/model/LatLng;", "")]
		public static unsafe global::Android.Gms.Maps.Model.LatLng Interpolate (global::Android.Gms.Maps.Model.LatLng from, global::Android.Gms.Maps.Model.LatLng to, double fraction)
		{
			if (id_interpolate_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_D == IntPtr.Zero)
				id_interpolate_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_D = JNIEnv.GetStaticMethodID (class_ref, "interpolate", "(Lcom/google/android/gms/maps/model/LatLng;Lcom/google/android/gms/maps/model/LatLng;D)Lcom/google/android/gms/maps/model/LatLng;");
			// Three slots hold two object handles followed by the double fraction, in the order
			// the signature string lists them.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (from);
			__args [1] = new JValue (to);
			__args [2] = new JValue (fraction);
			// As in ComputeOffset, the returned local reference becomes owned by the new LatLng
			// wrapper.
			global::Android.Gms.Maps.Model.LatLng __ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.LatLng> (JNIEnv.CallStaticObjectMethod  (class_ref, id_interpolate_Lcom_google_android_gms_maps_model_LatLng_Lcom_google_android_gms_maps_model_LatLng_D, __args), JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (from);
			GC.KeepAlive (to);
			return __ret;
		}

	}
}
