/*
 * Wraps a Java GeoJSON renderer so .NET code can create one for a map and a feature dictionary,
 * add and remove features, put its layer on the map or take it off, and receive observer updates.
 * Each public method looks up its JNI method ID the first time and keeps it in a static field,
 * packs its arguments into a JValue array and calls Java through Handle. Calls that come from Java
 * go the other way: a static Get...Handler builds and caches a delegate, and its n_ method turns
 * the raw JNI pointers back into managed objects and calls the matching virtual method, so an
 * override in a managed subclass handles them.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Gms.Data.GeoJson {
	[Register ("com/google/maps/android/data/geojson/GeoJsonRenderer", DoNotGenerateAcw = true)]
	public class GeoJsonRenderer : Renderer, Java.Util.IObserver {
		/// <summary>
		/// Starts as IntPtr.Zero and is filled by FindClass on the first read of class_ref; later
		/// reads reuse the stored class.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Constructor ID for the (GoogleMap, HashMap) signature, looked up only on the exact-type
		/// construction path and reused after that.
		/// </summary>
		static IntPtr id_ctor_Lcom_google_android_gms_maps_GoogleMap_Ljava_util_HashMap_;
		/// <summary>
		/// Each cb_ field holds the delegate its Get...Handler builds, and each id_ field holds a
		/// JNI method ID; all start empty, are filled on first use, and are shared by every
		/// instance.
		/// </summary>
		static Delegate cb_addFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_;
		static IntPtr id_addFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_;
		static Delegate cb_addLayerToMap;
		static IntPtr id_addLayerToMap;
		static Delegate cb_removeFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_;
		static IntPtr id_removeFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_;
		static Delegate cb_removeLayerFromMap;
		static IntPtr id_removeLayerFromMap;
		static Delegate cb_update_Ljava_util_Observable_Ljava_lang_Object_;
		static IntPtr id_update_Ljava_util_Observable_Ljava_lang_Object_;

		internal static IntPtr class_ref {
			get {
				// The cache field is passed by ref, so once the class is found it is stored and
				// the lookup is skipped on later reads.
				return Android.Runtime.JNIEnv.FindClass ("com/google/maps/android/data/geojson/GeoJsonRenderer", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the exact type this wrapper binds; every method
		/// compares GetType() with ThresholdType to choose between a virtual and a non-virtual Java
		/// call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (GeoJsonRenderer); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of the
		/// JNI reference.
		/// </summary>
		protected GeoJsonRenderer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java renderer for map, passing features to Java as a HashMap.
		/// </summary>
		[Register (".ctor", "(Lcom/google/android/gms/maps/GoogleMap;Ljava/util/HashMap;)V", "")]
		public GeoJsonRenderer (Gms.Maps.GoogleMap map, IDictionary<GeoJsonFeature, Java.Lang.Object> features) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Converts features into a local JNI reference to a Java map; the finally block
			// deletes it whichever path the constructor takes, including when it throws.
			var __p0 = Android.Runtime.JavaDictionary<GeoJsonFeature, Java.Lang.Object>.ToLocalJniHandle (features);
			try {
				Android.Runtime.JValue[] __args = new Android.Runtime.JValue [2];
				__args [0] = new Android.Runtime.JValue (map);
				__args [1] = new Android.Runtime.JValue (__p0);
				// For a managed subclass, the instance is created from the runtime type rather
				// than from the base Java class, so the Java object matches the subclass and Java
				// calls can reach its overrides.
				if (GetType () != typeof (GeoJsonRenderer)) {
					SetHandle (
							Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/google/android/gms/maps/GoogleMap;Ljava/util/HashMap;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/google/android/gms/maps/GoogleMap;Ljava/util/HashMap;)V", __args);
					return;
				}

				// Exact-type path: the constructor ID is looked up once and the instance is
				// created from the base Java class.
				if (id_ctor_Lcom_google_android_gms_maps_GoogleMap_Ljava_util_HashMap_ == IntPtr.Zero)
					id_ctor_Lcom_google_android_gms_maps_GoogleMap_Ljava_util_HashMap_ = Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/google/android/gms/maps/GoogleMap;Ljava/util/HashMap;)V");
				SetHandle (
						Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_google_android_gms_maps_GoogleMap_Ljava_util_HashMap_, __args),
						JniHandleOwnership.TransferLocalRef);
				Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_google_android_gms_maps_GoogleMap_Ljava_util_HashMap_, __args);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (__p0);
				// map and features are kept alive until this point so the garbage collector cannot
				// collect them while Java still reads their handles.
				GC.KeepAlive (map);
        		GC.KeepAlive (features);
			}
		}

		/// <summary>
		/// The Register attribute on AddFeature names this getter; it is how Java's addFeature is
		/// routed to managed code, and the delegate is built only once.
		/// </summary>
		static Delegate GetAddFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_Handler ()
		{
			if (cb_addFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ == null)
				cb_addFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_);
			return cb_addFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_;
		}

		/// <summary>
		/// Entry point for calls from Java: wraps the this and feature pointers without taking
		/// ownership of them, then calls the virtual AddFeature so a subclass override runs.
		/// </summary>
		static void n_AddFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feature)
		{
			var __this = Java.Lang.Object.GetObject<GeoJsonRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var feature = Java.Lang.Object.GetObject<GeoJsonFeature> (native_feature, JniHandleOwnership.DoNotTransfer);
			__this.AddFeature (feature);
		}

		[Register ("addFeature", "(Lcom/google/maps/android/data/geojson/GeoJsonFeature;)V", "GetAddFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_Handler")]
		public virtual void AddFeature (GeoJsonFeature feature)
		{
			if (id_addFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ == IntPtr.Zero)
				id_addFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ = Android.Runtime.JNIEnv.GetMethodID (class_ref, "addFeature", "(Lcom/google/maps/android/data/geojson/GeoJsonFeature;)V");
			Android.Runtime.JValue[] __args = new Android.Runtime.JValue [1];
			__args [0] = new Android.Runtime.JValue (feature);
			// An exact GeoJsonRenderer uses an ordinary virtual Java call. For a subclass, a
			// virtual call would reach the subclass's Java override, which routes back into this
			// method and repeats without end, so the base Java implementation is called
			// non-virtually instead.
			if (GetType () == ThresholdType) {
				Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_addFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_, __args);
				return;
			}
			// On this path the method ID is looked up from ThresholdClass on each call and is not
			// taken from the cached field.
			Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "addFeature", "(Lcom/google/maps/android/data/geojson/GeoJsonFeature;)V"), __args);
			GC.KeepAlive (feature);
		}

		/// <summary>
		/// Same pattern as the addFeature handler, for the no-argument addLayerToMap.
		/// </summary>
		static Delegate GetAddLayerToMapHandler ()
		{
			if (cb_addLayerToMap == null)
				cb_addLayerToMap = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AddLayerToMap);
			return cb_addLayerToMap;
		}

		static void n_AddLayerToMap (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<GeoJsonRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AddLayerToMap ();
		}

		/// <summary>
		/// Calls the Java addLayerToMap; it takes no arguments, so no JValue array is built, and
		/// dispatch follows the same GetType() rule as AddFeature.
		/// </summary>
		[Register ("addLayerToMap", "()V", "GetAddLayerToMapHandler")]
		public virtual void AddLayerToMap ()
		{
			if (id_addLayerToMap == IntPtr.Zero)
				id_addLayerToMap = Android.Runtime.JNIEnv.GetMethodID (class_ref, "addLayerToMap", "()V");
			if (GetType () == ThresholdType) {
				Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_addLayerToMap);
				return;
			}
			Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "addLayerToMap", "()V"));
		}

		static Delegate GetRemoveFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_Handler ()
		{
			if (cb_removeFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ == null)
				cb_removeFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_);
			return cb_removeFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_;
		}

		static void n_RemoveFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feature)
		{
			var __this = Java.Lang.Object.GetObject<GeoJsonRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var feature = Java.Lang.Object.GetObject<GeoJsonFeature> (native_feature, JniHandleOwnership.DoNotTransfer);
			__this.RemoveFeature (feature);
		}

		/// <summary>
		/// Counterpart of AddFeature that calls the Java removeFeature, with the same virtual or
		/// non-virtual choice.
		/// </summary>
		[Register ("removeFeature", "(Lcom/google/maps/android/data/geojson/GeoJsonFeature;)V", "GetRemoveFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_Handler")]
		public virtual void RemoveFeature (GeoJsonFeature feature)
		{
			if (id_removeFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ == IntPtr.Zero)
				id_removeFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ = Android.Runtime.JNIEnv.GetMethodID (class_ref, "removeFeature", "(Lcom/google/maps/android/data/geojson/GeoJsonFeature;)V");
			Android.Runtime.JValue[] __args = new Android.Runtime.JValue [1];
			__args [0] = new Android.Runtime.JValue (feature);
			if (GetType () == ThresholdType) {
				Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_removeFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_, __args);
				return;
			}
			Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "removeFeature", "(Lcom/google/maps/android/data/geojson/GeoJsonFeature;)V"), __args);
			GC.KeepAlive (feature);
		}

		static Delegate GetRemoveLayerFromMapHandler ()
		{
			if (cb_removeLayerFromMap == null)
				cb_removeLayerFromMap = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveLayerFromMap);
			return cb_removeLayerFromMap;
		}

		static void n_RemoveLayerFromMap (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<GeoJsonRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveLayerFromMap ();
		}

		/// <summary>
		/// Counterpart of AddLayerToMap that calls the Java removeLayerFromMap.
		/// </summary>
		[Register ("removeLayerFromMap", "()V", "GetRemoveLayerFromMapHandler")]
		public virtual void RemoveLayerFromMap ()
		{
			if (id_removeLayerFromMap == IntPtr.Zero)
				id_removeLayerFromMap = Android.Runtime.JNIEnv.GetMethodID (class_ref, "removeLayerFromMap", "()V");
			if (GetType () == ThresholdType) {
				Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_removeLayerFromMap);
				return;
			}
			Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "removeLayerFromMap", "()V"));
		}

		static Delegate GetUpdate_Ljava_util_Observable_Ljava_lang_Object_Handler ()
		{
			if (cb_update_Ljava_util_Observable_Ljava_lang_Object_ == null)
				cb_update_Ljava_util_Observable_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Update_Ljava_util_Observable_Ljava_lang_Object_);
			return cb_update_Ljava_util_Observable_Ljava_lang_Object_;
		}

		/// <summary>
		/// Java calls this when an observed object notifies; the observable is wrapped as
		/// Observable and the payload as a plain Java object, since the payload can be of any type.
		/// </summary>
		static void n_Update_Ljava_util_Observable_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_observable, IntPtr native_data)
		{
			var __this = Java.Lang.Object.GetObject<GeoJsonRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var observable = Java.Lang.Object.GetObject<Java.Util.Observable> (native_observable, JniHandleOwnership.DoNotTransfer);
			var data = Java.Lang.Object.GetObject<Java.Lang.Object> (native_data, JniHandleOwnership.DoNotTransfer);
			__this.Update (observable, data);
		}

		/// <summary>
		/// Implements the Java observer callback; calling it from .NET passes the observable and
		/// its payload to the Java update method.
		/// </summary>
		[Register ("update", "(Ljava/util/Observable;Ljava/lang/Object;)V", "GetUpdate_Ljava_util_Observable_Ljava_lang_Object_Handler")]
		public virtual void Update (Java.Util.Observable observable, Java.Lang.Object data)
		{
			if (id_update_Ljava_util_Observable_Ljava_lang_Object_ == IntPtr.Zero)
				id_update_Ljava_util_Observable_Ljava_lang_Object_ = Android.Runtime.JNIEnv.GetMethodID (class_ref, "update", "(Ljava/util/Observable;Ljava/lang/Object;)V");
			Android.Runtime.JValue[] __args = new Android.Runtime.JValue [2];
			__args [0] = new Android.Runtime.JValue (observable);
			__args [1] = new Android.Runtime.JValue (data);
			if (GetType () == ThresholdType) {
				Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_update_Ljava_util_Observable_Ljava_lang_Object_, __args);
				return;
			}
			Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "update", "(Ljava/util/Observable;Ljava/lang/Object;)V"), __args);
			GC.KeepAlive (observable);
			GC.KeepAlive (data);
		}
	}
}
