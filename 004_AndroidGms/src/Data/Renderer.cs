/*
 * Wraps the Java class com/google/maps/android/data/Renderer as a C# peer. Each constructor and
 * member looks up its JNI ID once, caches it in a static field, and calls into the Java object
 * behind Handle. Arguments travel as JValue entries. Strings and collections become temporary Java
 * local references, which finally blocks delete, while GC.KeepAlive holds managed arguments until
 * the call ends. Virtual members call Java virtually for an exact Renderer and nonvirtually for
 * subclasses. Each Register attribute names a handler whose cached delegate lets Java call back
 * through an n_ method into the managed override.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Graphics;
using AndroidX.Collection;
using Java.Lang;
using Android.Gms.Data.GeoJson;
using Android.Gms.Data.Kml;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Content;

namespace Android.Gms.Data {
	/// <summary>
	/// Binds this C# type to the existing Java class named in the attribute. DoNotGenerateAcw means
	/// no separate Java wrapper class is produced for Renderer itself, so every call goes to the
	/// Java class as it already exists. The JNI name here must match the one used in class_ref, or
	/// lookups and type checks would disagree.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/maps/android/data/Renderer", DoNotGenerateAcw=true)]
	public class Renderer : global::Java.Lang.Object
	{
		/// <summary>
		/// Holds the Java class reference once FindClass has resolved it. It starts as IntPtr.Zero
		/// and is filled on first use, because FindClass receives it by ref. Every static method ID
		/// in this class is looked up against this class.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class lazily through the by-ref cache above. The first access performs
		/// the lookup, and later accesses return the stored handle. All GetMethodID and
		/// GetStaticMethodID calls below pass this value, so it must name the class that declares
		/// those methods.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/maps/android/data/Renderer", ref java_class_handle);
			}
		}

		/// <summary>
		/// Supplies the Java class used for nonvirtual calls when the instance is a C# subclass.
		/// Pointing it at Renderer's own class makes the else branches run Renderer's Java
		/// implementation rather than dispatching back into a managed override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Marks the type at which members switch from virtual to nonvirtual Java calls. Each
		/// member compares GetType() with this value. For example, a subclass MyRenderer gives
		/// GetType() == typeof(MyRenderer), which differs from Renderer and so takes the nonvirtual
		/// path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Renderer); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating a new one. The transfer flag
		/// says whether this wrapper takes over the given JNI reference. The runtime uses this
		/// constructor when a Java Renderer first reaches managed code.
		/// </summary>
		protected Renderer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the JNI ID of the (GoogleMap, Context) constructor. It stays IntPtr.Zero until an
		/// exact Renderer is first built with this overload. Subclasses never use it, because they
		/// are created by signature string instead.
		/// </summary>
		static IntPtr id_ctor_Lcom_google_android_gms_maps_GoogleMap_Landroid_content_Context_;

		/// <summary>
		/// Creates a new Java Renderer from a map and a context. The JNI descriptor lists two
		/// object parameters and a void return, and the JValue array must keep that order: map
		/// first, context second.
		/// </summary>
		[Register (".ctor", "(Lcom/google/android/gms/maps/GoogleMap;Landroid/content/Context;)V", "")]
		public unsafe Renderer (global::Android.Gms.Maps.GoogleMap map, global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops early when a Java peer is already attached. This happens when the object is
			// being created on behalf of an existing Java instance. Creating a second Java object
			// here would leave the first one without its managed wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Builds the two-slot argument array on the stack, so it needs no cleanup. Each
				// JValue holds the JNI handle of its managed wrapper. GC.KeepAlive in the finally
				// block keeps those wrappers, and thus the handles, valid until the Java
				// constructor has run.
				Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [2];
				__args [0] = new JValue (map);
				__args [1] = new JValue (context);
				// Takes the subclass path when a C# type derives from Renderer.
				// StartCreateInstance is given the runtime type and the descriptor, so the Java
				// object created is of the subclass's Java class rather than plain Renderer.
				// SetHandle with TransferLocalRef lets this wrapper own the new reference.
				if (GetType () != typeof (Renderer)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/google/android/gms/maps/GoogleMap;Landroid/content/Context;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the instance just allocated. The split into
					// Start and Finish attaches Handle before Java code runs, so any virtual
					// callbacks made during construction can already find this managed object. The
					// return skips the exact-type path below.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/google/android/gms/maps/GoogleMap;Landroid/content/Context;)V", __args);
					return;
				}

				// For an exact Renderer, fetches the constructor ID once from class_ref and reuses
				// it on later constructions. StartCreateInstance and FinishCreateInstance then
				// allocate and initialise the Java object in the same two steps as the subclass
				// path.
				if (id_ctor_Lcom_google_android_gms_maps_GoogleMap_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Lcom_google_android_gms_maps_GoogleMap_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/google/android/gms/maps/GoogleMap;Landroid/content/Context;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_google_android_gms_maps_GoogleMap_Landroid_content_Context_, __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_google_android_gms_maps_GoogleMap_Landroid_content_Context_, __args);
			} finally {
				// Keeps map and context reachable until the Java constructor has returned.
				// Otherwise, after its last managed use, a wrapper could be collected, leaving its
				// JNI handle stale during the call. These calls run even when construction throws.
				global::System.GC.KeepAlive (map);
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Caches the JNI ID of the (GoogleMap, HashMap) constructor, filled on first exact-type
		/// use just like the other constructor ID.
		/// </summary>
		static IntPtr id_ctor_Lcom_google_android_gms_maps_GoogleMap_Ljava_util_HashMap_;

		/// <summary>
		/// Creates a Java Renderer from a map and a feature dictionary. The Java side declares a
		/// HashMap parameter, so the C# dictionary must first be turned into a Java map handle.
		/// Otherwise this constructor follows the same early return, subclass path and exact-type
		/// path as the (GoogleMap, Context) one.
		/// </summary>
		[Register (".ctor", "(Lcom/google/android/gms/maps/GoogleMap;Ljava/util/HashMap;)V", "")]
		public unsafe Renderer (global::Android.Gms.Maps.GoogleMap map, global::System.Collections.Generic.IDictionary<global::Android.Gms.Data.Feature, global::Java.Lang.Object> features)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Converts the dictionary into a Java map local reference before the try block. The
			// finally block can then always delete it, and the same handle goes into slot 1 of the
			// argument array for either creation path.
			var native_features = global::Android.Runtime.JavaDictionary<global::Android.Gms.Data.Feature, global::Java.Lang.Object>.ToLocalJniHandle (features);
			try {
				Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [2];
				__args [0] = new JValue (map);
				__args [1] = new JValue (native_features);
				// Uses the same subclass test as the first constructor. It passes the HashMap
				// descriptor, so the subclass's Java class must declare a constructor with a
				// matching (GoogleMap, HashMap) signature.
				if (GetType () != typeof (Renderer)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/google/android/gms/maps/GoogleMap;Ljava/util/HashMap;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/google/android/gms/maps/GoogleMap;Ljava/util/HashMap;)V", __args);
					return;
				}

				if (id_ctor_Lcom_google_android_gms_maps_GoogleMap_Ljava_util_HashMap_ == IntPtr.Zero)
					id_ctor_Lcom_google_android_gms_maps_GoogleMap_Ljava_util_HashMap_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/google/android/gms/maps/GoogleMap;Ljava/util/HashMap;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_google_android_gms_maps_GoogleMap_Ljava_util_HashMap_, __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_google_android_gms_maps_GoogleMap_Ljava_util_HashMap_, __args);
			} finally {
				// Releases the temporary Java map reference this constructor created. Local
				// references are limited per JNI frame, so deleting it prevents a buildup when
				// many renderers are built. features is then kept alive like the other managed
				// arguments.
				global::Android.Runtime.JNIEnv.DeleteLocalRef(native_features);
				global::System.GC.KeepAlive (map);
				global::System.GC.KeepAlive (features);
			}
		}

		/// <summary>
		/// Each member below has a pair of fields. cb_ caches the delegate that Java calls when a
		/// managed subclass overrides the member, and id_ caches the Java method ID. Both start
		/// empty and are filled on first use.
		/// </summary>
		static Delegate cb_getAllFeatures;
		static IntPtr id_getAllFeatures;

#pragma warning disable 1591

		/// <summary>
		/// Reads the Java getAllFeatures result as a dictionary from Feature to Object. It is
		/// protected, so only Renderer and its subclasses can reach it. The returned JavaDictionary
		/// wraps the Java map handle returned by the call.
		/// </summary>
		protected virtual global::System.Collections.Generic.IDictionary<global::Android.Gms.Data.Feature, global::Java.Lang.Object> AllFeatures
		{
			[Register ("getAllFeatures", "()Ljava/util/HashMap;", "GetGetAllFeaturesHandler")]
			get {
				// Looks up the method ID once against class_ref. Later calls skip the JNI lookup,
				// because an ID that is not IntPtr.Zero means it has already been resolved.
				if (id_getAllFeatures == IntPtr.Zero)
					id_getAllFeatures = JNIEnv.GetMethodID (class_ref, "getAllFeatures", "()Ljava/util/HashMap;");
				// Calls the Java getter virtually for an exact Renderer. Otherwise it looks up the
				// ID on ThresholdClass on every call and calls nonvirtually, which stops an
				// override that calls base from bouncing back into itself. TransferLocalRef hands
				// the returned local reference to the wrapper.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaDictionary<global::Android.Gms.Data.Feature, global::Java.Lang.Object>.FromJniHandle (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getAllFeatures), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaDictionary<global::Android.Gms.Data.Feature, global::Java.Lang.Object>.FromJniHandle (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getAllFeatures", "()Ljava/util/HashMap;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Builds and caches the delegate that the Register attribute's third argument names. It
		/// wraps n_GetAllFeatures so that Java can invoke the managed getter on subclasses. The
		/// delegate is stored in a static field, which keeps it from being collected while Java may
		/// still call it.
		/// </summary>
		static Delegate GetGetAllFeaturesHandler ()
		{
			if (cb_getAllFeatures == null)
				cb_getAllFeatures = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAllFeatures);
			return cb_getAllFeatures;
		}

		/// <summary>
		/// Runs when Java calls getAllFeatures on a subclass instance. It maps the Java this
		/// pointer to its managed object with DoNotTransfer, because the JNI frame still owns that
		/// reference. It then reads the virtual AllFeatures property, so a C# override supplies the
		/// answer.
		/// </summary>
		static IntPtr n_GetAllFeatures (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed dictionary back into a Java local reference that Java receives as
			// the method's return value.
			return global::Android.Runtime.JavaDictionary<global::Android.Gms.Data.Feature, global::Java.Lang.Object>.ToLocalJniHandle (__this.AllFeatures);
		}

		static Delegate cb_getContainerList;
		static IntPtr id_getContainerList;

		/// <summary>
		/// Exposes the Java getContainerList result as a list of KmlContainer. The Java method
		/// returns an ArrayList, which JavaList wraps. The lookup, threshold test and handler
		/// follow the same pattern as AllFeatures.
		/// </summary>
		public virtual global::System.Collections.Generic.IList<global::Android.Gms.Data.Kml.KmlContainer> ContainerList
		{
			[Register ("getContainerList", "()Ljava/util/ArrayList;", "GetGetContainerListHandler")]
			get {
				if (id_getContainerList == IntPtr.Zero)
					id_getContainerList = JNIEnv.GetMethodID (class_ref, "getContainerList", "()Ljava/util/ArrayList;");
				// Uses the same split as the other getters: a virtual Java call for an exact
				// Renderer, and a nonvirtual call through ThresholdClass for subclasses, which
				// also looks up the method ID on each call.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::Android.Gms.Data.Kml.KmlContainer>.FromJniHandle (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getContainerList), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<global::Android.Gms.Data.Kml.KmlContainer>.FromJniHandle (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getContainerList", "()Ljava/util/ArrayList;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetContainerListHandler ()
		{
			if (cb_getContainerList == null)
				cb_getContainerList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContainerList);
			return cb_getContainerList;
		}

		/// <summary>
		/// Runs when Java calls getContainerList on a subclass instance. It reads the managed
		/// ContainerList and converts it to a Java list handle for the return.
		/// </summary>
		static IntPtr n_GetContainerList (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Android.Gms.Data.Kml.KmlContainer>.ToLocalJniHandle (__this.ContainerList);
		}

		static Delegate cb_getDefaultLineStringStyle;
		static IntPtr id_getDefaultLineStringStyle;

		/// <summary>
		/// Returns the Java default line-string style as its managed wrapper. The result is a
		/// single object rather than a collection, so GetObject is used instead of a collection
		/// wrapper.
		/// </summary>
		public virtual global::Android.Gms.Data.GeoJson.GeoJsonLineStringStyle DefaultLineStringStyle
		{
			[Register ("getDefaultLineStringStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonLineStringStyle;", "GetGetDefaultLineStringStyleHandler")]
			get {
				if (id_getDefaultLineStringStyle == IntPtr.Zero)
					id_getDefaultLineStringStyle = JNIEnv.GetMethodID (class_ref, "getDefaultLineStringStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonLineStringStyle;");
				// GetObject finds or creates the managed GeoJsonLineStringStyle wrapper for the
				// returned Java object. TransferLocalRef lets that step release the local
				// reference, so the getter leaks no references over repeated calls.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Data.GeoJson.GeoJsonLineStringStyle> (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getDefaultLineStringStyle), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Data.GeoJson.GeoJsonLineStringStyle> (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getDefaultLineStringStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonLineStringStyle;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetDefaultLineStringStyleHandler ()
		{
			if (cb_getDefaultLineStringStyle == null)
				cb_getDefaultLineStringStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultLineStringStyle);
			return cb_getDefaultLineStringStyle;
		}

		static IntPtr n_GetDefaultLineStringStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Java peer of whatever style the managed getter
			// gave back, which is the form JNI expects as a return value.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.DefaultLineStringStyle);
		}

		static Delegate cb_getDefaultPointStyle;
		static IntPtr id_getDefaultPointStyle;

		/// <summary>
		/// Returns the Java default point style. The structure matches DefaultLineStringStyle,
		/// apart from the getPointStyle descriptor and the wrapper type.
		/// </summary>
		public virtual global::Android.Gms.Data.GeoJson.GeoJsonPointStyle DefaultPointStyle
		{
			[Register ("getDefaultPointStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPointStyle;", "GetGetDefaultPointStyleHandler")]
			get {
				if (id_getDefaultPointStyle == IntPtr.Zero)
					id_getDefaultPointStyle = JNIEnv.GetMethodID (class_ref, "getDefaultPointStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPointStyle;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Data.GeoJson.GeoJsonPointStyle> (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getDefaultPointStyle), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Data.GeoJson.GeoJsonPointStyle> (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getDefaultPointStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPointStyle;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetDefaultPointStyleHandler ()
		{
			if (cb_getDefaultPointStyle == null)
				cb_getDefaultPointStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultPointStyle);
			return cb_getDefaultPointStyle;
		}

		static IntPtr n_GetDefaultPointStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.DefaultPointStyle);
		}

		static Delegate cb_getDefaultPolygonStyle;
		static IntPtr id_getDefaultPolygonStyle;

		/// <summary>
		/// Returns the Java default polygon style. It uses the same lookup, threshold branch and
		/// callback wiring as the other two default-style getters.
		/// </summary>
		public virtual global::Android.Gms.Data.GeoJson.GeoJsonPolygonStyle DefaultPolygonStyle
		{
			[Register ("getDefaultPolygonStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPolygonStyle;", "GetGetDefaultPolygonStyleHandler")]
			get {
				if (id_getDefaultPolygonStyle == IntPtr.Zero)
					id_getDefaultPolygonStyle = JNIEnv.GetMethodID (class_ref, "getDefaultPolygonStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPolygonStyle;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Data.GeoJson.GeoJsonPolygonStyle> (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getDefaultPolygonStyle), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Data.GeoJson.GeoJsonPolygonStyle> (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getDefaultPolygonStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPolygonStyle;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetDefaultPolygonStyleHandler ()
		{
			if (cb_getDefaultPolygonStyle == null)
				cb_getDefaultPolygonStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultPolygonStyle);
			return cb_getDefaultPolygonStyle;
		}

		static IntPtr n_GetDefaultPolygonStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.DefaultPolygonStyle);
		}

		static Delegate cb_getFeatures;
		static IntPtr id_getFeatures;

		/// <summary>
		/// Exposes the Java getFeatures result, whose declared type is java.util.Set. JavaSet wraps
		/// it, but the property is typed as ICollection, so callers get no index access.
		/// </summary>
		public virtual global::System.Collections.Generic.ICollection<global::Android.Gms.Data.Feature> Features
		{
			[Register ("getFeatures", "()Ljava/util/Set;", "GetGetFeaturesHandler")]
			get {
				if (id_getFeatures == IntPtr.Zero)
					id_getFeatures = JNIEnv.GetMethodID (class_ref, "getFeatures", "()Ljava/util/Set;");
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaSet<global::Android.Gms.Data.Feature>.FromJniHandle (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getFeatures), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaSet<global::Android.Gms.Data.Feature>.FromJniHandle (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getFeatures", "()Ljava/util/Set;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetFeaturesHandler ()
		{
			if (cb_getFeatures == null)
				cb_getFeatures = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFeatures);
			return cb_getFeatures;
		}

		static IntPtr n_GetFeatures (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaSet<global::Android.Gms.Data.Feature>.ToLocalJniHandle (__this.Features);
		}

		static Delegate cb_getGroundOverlayMap;
		static IntPtr id_getGroundOverlayMap;

		/// <summary>
		/// Exposes the Java getGroundOverlayMap result as a dictionary from KmlGroundOverlay to the
		/// map's GroundOverlay. Both key and value types are converted through their managed
		/// wrappers as the dictionary is read.
		/// </summary>
		public virtual global::System.Collections.Generic.IDictionary<global::Android.Gms.Data.Kml.KmlGroundOverlay, global::Android.Gms.Maps.Model.GroundOverlay> GroundOverlayMap
		{
			[Register ("getGroundOverlayMap", "()Ljava/util/HashMap;", "GetGetGroundOverlayMapHandler")]
			get {
				if (id_getGroundOverlayMap == IntPtr.Zero)
					id_getGroundOverlayMap = JNIEnv.GetMethodID (class_ref, "getGroundOverlayMap", "()Ljava/util/HashMap;");
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaDictionary<global::Android.Gms.Data.Kml.KmlGroundOverlay, global::Android.Gms.Maps.Model.GroundOverlay>.FromJniHandle (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getGroundOverlayMap), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaDictionary<global::Android.Gms.Data.Kml.KmlGroundOverlay, global::Android.Gms.Maps.Model.GroundOverlay>.FromJniHandle (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getGroundOverlayMap", "()Ljava/util/HashMap;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetGroundOverlayMapHandler ()
		{
			if (cb_getGroundOverlayMap == null)
				cb_getGroundOverlayMap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGroundOverlayMap);
			return cb_getGroundOverlayMap;
		}

		static IntPtr n_GetGroundOverlayMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<global::Android.Gms.Data.Kml.KmlGroundOverlay, global::Android.Gms.Maps.Model.GroundOverlay>.ToLocalJniHandle (__this.GroundOverlayMap);
		}

		static Delegate cb_hasFeatures;
		static IntPtr id_hasFeatures;

		/// <summary>
		/// Returns the boolean from the Java hasFeatures method. The descriptor ()Z means no
		/// arguments and a boolean return, so no object wrapping or reference cleanup is needed.
		/// </summary>
		public virtual bool HasFeatures
		{
			[Register ("hasFeatures", "()Z", "GetHasFeaturesHandler")]
			get {
				if (id_hasFeatures == IntPtr.Zero)
					id_hasFeatures = JNIEnv.GetMethodID (class_ref, "hasFeatures", "()Z");
				// CallBooleanMethod returns a C# bool directly. Only the virtual or nonvirtual
				// choice differs between the two branches.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_hasFeatures);
				else
					return global::Android.Runtime.JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "hasFeatures", "()Z"));
			}
		}

		static Delegate GetHasFeaturesHandler ()
		{
			if (cb_hasFeatures == null)
				cb_hasFeatures = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasFeatures);
			return cb_hasFeatures;
		}

		/// <summary>
		/// Runs when Java calls hasFeatures on a subclass instance. The bool goes back to Java
		/// unchanged, because JNI passes booleans by value.
		/// </summary>
		static bool n_HasFeatures (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasFeatures;
		}

		static Delegate cb_getImagesCache;
		static IntPtr id_getImagesCache;

		/// <summary>
		/// Returns the Java images cache as an AndroidX LruCache wrapper. It is typed without
		/// generic arguments, so entries come back as plain Java objects.
		/// </summary>
		public virtual global::AndroidX.Collection.LruCache ImagesCache
		{
			[Register ("getImagesCache", "()Landroidx/collection/LruCache;", "GetGetImagesCacheHandler")]
			get {
				if (id_getImagesCache == IntPtr.Zero)
					id_getImagesCache = JNIEnv.GetMethodID (class_ref, "getImagesCache", "()Landroidx/collection/LruCache;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AndroidX.Collection.LruCache> (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getImagesCache), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AndroidX.Collection.LruCache> (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getImagesCache", "()Landroidx/collection/LruCache;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetImagesCacheHandler ()
		{
			if (cb_getImagesCache == null)
				cb_getImagesCache = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImagesCache);
			return cb_getImagesCache;
		}

		static IntPtr n_GetImagesCache (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ImagesCache);
		}

		static Delegate cb_isLayerOnMap;
		static IntPtr id_isLayerOnMap;

		/// <summary>
		/// Returns the boolean from the Java isLayerOnMap method, through the same virtual or
		/// nonvirtual split as HasFeatures.
		/// </summary>
		public virtual bool IsLayerOnMap
		{
			[Register ("isLayerOnMap", "()Z", "GetIsLayerOnMapHandler")]
			get {
				if (id_isLayerOnMap == IntPtr.Zero)
					id_isLayerOnMap = JNIEnv.GetMethodID (class_ref, "isLayerOnMap", "()Z");
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_isLayerOnMap);
				else
					return global::Android.Runtime.JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "isLayerOnMap", "()Z"));
			}
		}

		static Delegate GetIsLayerOnMapHandler ()
		{
			if (cb_isLayerOnMap == null)
				cb_isLayerOnMap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLayerOnMap);
			return cb_isLayerOnMap;
		}

		static bool n_IsLayerOnMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsLayerOnMap;
		}

		/// <summary>
		/// Map has both a getter and a setter, so it needs a delegate and a method ID for each
		/// direction. The getter and setter are each registered under their own Java method name.
		/// </summary>
		static Delegate cb_getMap;

		static Delegate cb_setMap_Lcom_google_android_gms_maps_GoogleMap_;
		static IntPtr id_getMap;
		static IntPtr id_setMap_Lcom_google_android_gms_maps_GoogleMap_;

		/// <summary>
		/// Reads and writes the Java renderer's GoogleMap through getMap and setMap. Each accessor
		/// has its own method ID cache and its own handler, so a subclass can override either
		/// accessor.
		/// </summary>
		public virtual unsafe global::Android.Gms.Maps.GoogleMap Map
		{
			[Register ("getMap", "()Lcom/google/android/gms/maps/GoogleMap;", "GetGetMapHandler")]
			get {
				if (id_getMap == IntPtr.Zero)
					id_getMap = JNIEnv.GetMethodID (class_ref, "getMap", "()Lcom/google/android/gms/maps/GoogleMap;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap> (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getMap), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap> (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getMap", "()Lcom/google/android/gms/maps/GoogleMap;")), JniHandleOwnership.TransferLocalRef);
			}
			// Passes the new map to Java setMap as one object argument. The descriptor
			// (GoogleMap)V means one GoogleMap parameter and no return value.
			[Register ("setMap", "(Lcom/google/android/gms/maps/GoogleMap;)V", "GetSetMap_Lcom_google_android_gms_maps_GoogleMap_Handler")]
			set {
				if (id_setMap_Lcom_google_android_gms_maps_GoogleMap_ == IntPtr.Zero)
					id_setMap_Lcom_google_android_gms_maps_GoogleMap_ = JNIEnv.GetMethodID (class_ref, "setMap", "(Lcom/google/android/gms/maps/GoogleMap;)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setMap_Lcom_google_android_gms_maps_GoogleMap_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMap", "(Lcom/google/android/gms/maps/GoogleMap;)V"), new JValue (value));
				// Keeps the assigned map wrapper alive until setMap has returned. This KeepAlive
				// is not inside a finally block, so it is skipped if the call throws.
				GC.KeepAlive (value);
			}
		}

		static Delegate GetGetMapHandler ()
		{
			if (cb_getMap == null)
				cb_getMap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMap);
			return cb_getMap;
		}

		static IntPtr n_GetMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Map);
		}

		static Delegate GetSetMap_Lcom_google_android_gms_maps_GoogleMap_Handler ()
		{
			if (cb_setMap_Lcom_google_android_gms_maps_GoogleMap_ == null)
				cb_setMap_Lcom_google_android_gms_maps_GoogleMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMap_Lcom_google_android_gms_maps_GoogleMap_);
			return cb_setMap_Lcom_google_android_gms_maps_GoogleMap_;
		}

		/// <summary>
		/// Runs when Java calls setMap on a subclass instance. It resolves both this and the map
		/// argument to managed objects, then assigns through the virtual Map property so that a C#
		/// override of the setter runs.
		/// </summary>
		static void n_SetMap_Lcom_google_android_gms_maps_GoogleMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_map)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Uses DoNotTransfer because the map argument's reference belongs to the calling JNI
			// frame. Taking ownership here would delete a reference that Java still releases
			// itself.
			global::Android.Gms.Maps.GoogleMap map = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap> (native_map, JniHandleOwnership.DoNotTransfer);
			__this.Map = map;
		}

		static Delegate cb_getMarkerIconUrls;
		static IntPtr id_getMarkerIconUrls;

		/// <summary>
		/// Exposes the Java getMarkerIconUrls ArrayList as a list of strings.
		/// JavaList&lt;string&gt; converts Java strings to C# strings as elements are read.
		/// </summary>
		public virtual global::System.Collections.Generic.IList<string> MarkerIconUrls
		{
			[Register ("getMarkerIconUrls", "()Ljava/util/ArrayList;", "GetGetMarkerIconUrlsHandler")]
			get {
				if (id_getMarkerIconUrls == IntPtr.Zero)
					id_getMarkerIconUrls = JNIEnv.GetMethodID (class_ref, "getMarkerIconUrls", "()Ljava/util/ArrayList;");
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<string>.FromJniHandle (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getMarkerIconUrls), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<string>.FromJniHandle (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getMarkerIconUrls", "()Ljava/util/ArrayList;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetMarkerIconUrlsHandler ()
		{
			if (cb_getMarkerIconUrls == null)
				cb_getMarkerIconUrls = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMarkerIconUrls);
			return cb_getMarkerIconUrls;
		}

		static IntPtr n_GetMarkerIconUrls (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.MarkerIconUrls);
		}

		static Delegate cb_getStyleMaps;
		static IntPtr id_getStyleMaps;

		/// <summary>
		/// Exposes the Java getStyleMaps HashMap as a string-to-string dictionary. Its element
		/// types are the same as the styleMap parameter of AssignStyleMap.
		/// </summary>
		public virtual global::System.Collections.Generic.IDictionary<string, string> StyleMaps
		{
			[Register ("getStyleMaps", "()Ljava/util/HashMap;", "GetGetStyleMapsHandler")]
			get {
				if (id_getStyleMaps == IntPtr.Zero)
					id_getStyleMaps = JNIEnv.GetMethodID (class_ref, "getStyleMaps", "()Ljava/util/HashMap;");
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getStyleMaps), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getStyleMaps", "()Ljava/util/HashMap;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetStyleMapsHandler ()
		{
			if (cb_getStyleMaps == null)
				cb_getStyleMaps = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStyleMaps);
			return cb_getStyleMaps;
		}

		static IntPtr n_GetStyleMaps (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.StyleMaps);
		}

		static Delegate cb_getStylesRenderer;
		static IntPtr id_getStylesRenderer;

		/// <summary>
		/// Exposes the Java getStylesRenderer HashMap, keyed by string, with KmlStyle values. Its
		/// type is the same as the styles parameter of AssignStyleMap and PutStyles.
		/// </summary>
		public virtual global::System.Collections.Generic.IDictionary<string, global::Android.Gms.Data.Kml.KmlStyle> StylesRenderer
		{
			[Register ("getStylesRenderer", "()Ljava/util/HashMap;", "GetGetStylesRendererHandler")]
			get {
				if (id_getStylesRenderer == IntPtr.Zero)
					id_getStylesRenderer = JNIEnv.GetMethodID (class_ref, "getStylesRenderer", "()Ljava/util/HashMap;");
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaDictionary<string, global::Android.Gms.Data.Kml.KmlStyle>.FromJniHandle (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getStylesRenderer), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaDictionary<string, global::Android.Gms.Data.Kml.KmlStyle>.FromJniHandle (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getStylesRenderer", "()Ljava/util/HashMap;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetStylesRendererHandler ()
		{
			if (cb_getStylesRenderer == null)
				cb_getStylesRenderer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStylesRenderer);
			return cb_getStylesRenderer;
		}

		static IntPtr n_GetStylesRenderer (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, global::Android.Gms.Data.Kml.KmlStyle>.ToLocalJniHandle (__this.StylesRenderer);
		}

		static Delegate cb_getValues;
		static IntPtr id_getValues;

		/// <summary>
		/// Exposes the Java getValues result, declared as java.util.Collection, as a collection of
		/// plain Java objects. JavaCollection wraps it without narrowing the element type.
		/// </summary>
		public virtual global::System.Collections.Generic.ICollection<global::Java.Lang.Object> Values
		{
			[Register ("getValues", "()Ljava/util/Collection;", "GetGetValuesHandler")]
			get {
				if (id_getValues == IntPtr.Zero)
					id_getValues = JNIEnv.GetMethodID (class_ref, "getValues", "()Ljava/util/Collection;");
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaCollection<global::Java.Lang.Object>.FromJniHandle (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getValues), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaCollection<global::Java.Lang.Object>.FromJniHandle (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getValues", "()Ljava/util/Collection;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetValuesHandler ()
		{
			if (cb_getValues == null)
				cb_getValues = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetValues);
			return cb_getValues;
		}

		static IntPtr n_GetValues (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaCollection<global::Java.Lang.Object>.ToLocalJniHandle (__this.Values);
		}

		static Delegate cb_addFeature_Lcom_google_maps_android_data_Feature_;
		static IntPtr id_addFeature_Lcom_google_maps_android_data_Feature_;

		/// <summary>
		/// Calls the Java addFeature with one Feature argument. The JValue built from the wrapper
		/// carries its JNI handle. Since the method returns void, there is nothing to convert back.
		/// </summary>
		[Register ("addFeature", "(Lcom/google/maps/android/data/Feature;)V", "GetAddFeature_Lcom_google_maps_android_data_Feature_Handler")]
		public virtual unsafe void AddFeature (global::Android.Gms.Data.Feature feature)
		{
			if (id_addFeature_Lcom_google_maps_android_data_Feature_ == IntPtr.Zero)
				id_addFeature_Lcom_google_maps_android_data_Feature_ = JNIEnv.GetMethodID (class_ref, "addFeature", "(Lcom/google/maps/android/data/Feature;)V");
			// The try block exists so that GC.KeepAlive(feature) runs whether the Java call
			// returns or throws, which keeps the argument's handle valid for the whole call.
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addFeature_Lcom_google_maps_android_data_Feature_, new JValue (feature));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addFeature", "(Lcom/google/maps/android/data/Feature;)V"), new JValue (feature));
			} finally {
				GC.KeepAlive (feature);
			}
		}

		static Delegate GetAddFeature_Lcom_google_maps_android_data_Feature_Handler ()
		{
			if (cb_addFeature_Lcom_google_maps_android_data_Feature_ == null)
				cb_addFeature_Lcom_google_maps_android_data_Feature_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddFeature_Lcom_google_maps_android_data_Feature_);
			return cb_addFeature_Lcom_google_maps_android_data_Feature_;
		}

		/// <summary>
		/// Runs when Java calls addFeature on a subclass instance. It resolves the feature argument
		/// without taking ownership, then calls the virtual AddFeature so that an override receives
		/// it.
		/// </summary>
		static void n_AddFeature_Lcom_google_maps_android_data_Feature_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feature)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Data.Feature feature = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Feature> (native_feature, JniHandleOwnership.DoNotTransfer);
			__this.AddFeature (feature);
		}

		static Delegate cb_addGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_;
		static IntPtr id_addGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_;

		/// <summary>
		/// Calls the Java addGeoJsonFeatureToMap with a feature and a geometry and returns the
		/// result as a plain Java object. The geometry parameter is the IGeometry interface, and
		/// its wrapper's handle is passed just like a class wrapper's.
		/// </summary>
		[Register ("addGeoJsonFeatureToMap", "(Lcom/google/maps/android/data/Feature;Lcom/google/maps/android/data/Geometry;)Ljava/lang/Object;", "GetAddGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_Handler")]
		protected virtual unsafe global::Java.Lang.Object AddGeoJsonFeatureToMap (global::Android.Gms.Data.Feature feature, global::Android.Gms.Data.IGeometry geometry)
		{
			if (id_addGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_ == IntPtr.Zero)
				id_addGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_ = JNIEnv.GetMethodID (class_ref, "addGeoJsonFeatureToMap", "(Lcom/google/maps/android/data/Feature;Lcom/google/maps/android/data/Geometry;)Ljava/lang/Object;");
			try {
				// The result is typed as Java Object, so callers must cast it to the concrete map
				// type they expect. TransferLocalRef releases the returned local reference once
				// the wrapper is resolved.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Java.Lang.Object>(global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_addGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_, new JValue (feature), new JValue (geometry)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Java.Lang.Object>(global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addGeoJsonFeatureToMap", "(Lcom/google/maps/android/data/Feature;Lcom/google/maps/android/data/Geometry;)Ljava/lang/Object;"), new JValue (feature), new JValue (geometry)), JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (feature);
				GC.KeepAlive (geometry);
			}
		}

		static Delegate GetAddGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_Handler ()
		{
			if (cb_addGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_ == null)
				cb_addGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AddGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_);
			return cb_addGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_;
		}

		/// <summary>
		/// Runs when Java calls addGeoJsonFeatureToMap on a subclass instance. It resolves both
		/// arguments, with the geometry resolved through the IGeometry interface, calls the managed
		/// override, and returns a new local reference to its result.
		/// </summary>
		static IntPtr n_AddGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feature, IntPtr native_geometry)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Data.Feature feature = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Feature> (native_feature, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Data.IGeometry geometry = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.IGeometry> (native_geometry, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object __ret = __this.AddGeoJsonFeatureToMap (feature, geometry);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

		static Delegate cb_addKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_Z;
		static IntPtr id_addKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_Z;

		/// <summary>
		/// Calls the Java addKmlPlacemarkToMap with five arguments in descriptor order: placemark,
		/// geometry, style, inline style and a visibility flag. The trailing Z in the descriptor is
		/// the boolean, passed by value in its JValue.
		/// </summary>
		[Register ("addKmlPlacemarkToMap", "(Lcom/google/maps/android/data/kml/KmlPlacemark;Lcom/google/maps/android/data/Geometry;Lcom/google/maps/android/data/kml/KmlStyle;Lcom/google/maps/android/data/kml/KmlStyle;Z)Ljava/lang/Object;", "GetAddKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_ZHandler")]
		protected virtual unsafe global::Java.Lang.Object AddKmlPlacemarkToMap (global::Android.Gms.Data.Kml.KmlPlacemark placemark, global::Android.Gms.Data.IGeometry geometry, global::Android.Gms.Data.Kml.KmlStyle style, global::Android.Gms.Data.Kml.KmlStyle inlineStyle, bool isVisible)
		{
			if (id_addKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_Z == IntPtr.Zero)
				id_addKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_Z = JNIEnv.GetMethodID (class_ref, "addKmlPlacemarkToMap", "(Lcom/google/maps/android/data/kml/KmlPlacemark;Lcom/google/maps/android/data/Geometry;Lcom/google/maps/android/data/kml/KmlStyle;Lcom/google/maps/android/data/kml/KmlStyle;Z)Ljava/lang/Object;");
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Java.Lang.Object>(global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_addKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_Z, new JValue (placemark), new JValue (geometry), new JValue (style), new JValue (inlineStyle), new JValue (isVisible)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Java.Lang.Object>(global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addKmlPlacemarkToMap", "(Lcom/google/maps/android/data/kml/KmlPlacemark;Lcom/google/maps/android/data/Geometry;Lcom/google/maps/android/data/kml/KmlStyle;Lcom/google/maps/android/data/kml/KmlStyle;Z)Ljava/lang/Object;"), new JValue (placemark), new JValue (geometry), new JValue (style), new JValue (inlineStyle), new JValue (isVisible)), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the four object arguments are kept alive. isVisible is a bool copied into
				// its JValue, so it has no managed wrapper whose collection could invalidate a
				// handle.
				GC.KeepAlive (placemark);
				GC.KeepAlive (geometry);
				GC.KeepAlive (style);
				GC.KeepAlive (inlineStyle);
			}
		}

		static Delegate GetAddKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_ZHandler ()
		{
			if (cb_addKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_Z == null)
				cb_addKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_AddKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_Z);
			return cb_addKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_Z;
		}

		/// <summary>
		/// Runs when Java calls addKmlPlacemarkToMap on a subclass instance. It resolves the four
		/// object arguments and passes the boolean straight through. style and inlineStyle are
		/// resolved separately, so the two can be different objects.
		/// </summary>
		static IntPtr n_AddKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_placemark, IntPtr native_geometry, IntPtr native_style, IntPtr native_inlineStyle, bool isVisible)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Data.Kml.KmlPlacemark placemark = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Kml.KmlPlacemark> (native_placemark, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Data.IGeometry geometry = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.IGeometry> (native_geometry, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Data.Kml.KmlStyle style = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Kml.KmlStyle> (native_style, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Data.Kml.KmlStyle inlineStyle = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Kml.KmlStyle> (native_inlineStyle, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object __ret = __this.AddKmlPlacemarkToMap (placemark, geometry, style, inlineStyle, isVisible);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

		static Delegate cb_addLineStringToMap_Lcom_google_android_gms_maps_model_PolylineOptions_Lcom_google_maps_android_data_LineString_;
		static IntPtr id_addLineStringToMap_Lcom_google_android_gms_maps_model_PolylineOptions_Lcom_google_maps_android_data_LineString_;

		/// <summary>
		/// Calls the Java addLineStringToMap with polyline options and a LineString. It returns the
		/// Java result as the map model's Polyline wrapper, resolved from the returned local
		/// reference.
		/// </summary>
		[Register ("addLineStringToMap", "(Lcom/google/android/gms/maps/model/PolylineOptions;Lcom/google/maps/android/data/LineString;)Lcom/google/android/gms/maps/model/Polyline;", "GetAddLineStringToMap_Lcom_google_android_gms_maps_model_PolylineOptions_Lcom_google_maps_android_data_LineString_Handler")]
		protected virtual unsafe global::Android.Gms.Maps.Model.Polyline AddLineStringToMap (global::Android.Gms.Maps.Model.PolylineOptions polylineOptions, global::Android.Gms.Data.LineString lineString)
		{
			if (id_addLineStringToMap_Lcom_google_android_gms_maps_model_PolylineOptions_Lcom_google_maps_android_data_LineString_ == IntPtr.Zero)
				id_addLineStringToMap_Lcom_google_android_gms_maps_model_PolylineOptions_Lcom_google_maps_android_data_LineString_ = JNIEnv.GetMethodID (class_ref, "addLineStringToMap", "(Lcom/google/android/gms/maps/model/PolylineOptions;Lcom/google/maps/android/data/LineString;)Lcom/google/android/gms/maps/model/Polyline;");
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Android.Gms.Maps.Model.Polyline>(global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_addLineStringToMap_Lcom_google_android_gms_maps_model_PolylineOptions_Lcom_google_maps_android_data_LineString_, new JValue (polylineOptions), new JValue (lineString)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Android.Gms.Maps.Model.Polyline>(global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addLineStringToMap", "(Lcom/google/android/gms/maps/model/PolylineOptions;Lcom/google/maps/android/data/LineString;)Lcom/google/android/gms/maps/model/Polyline;"), new JValue (polylineOptions), new JValue (lineString)), JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (polylineOptions);
				GC.KeepAlive (lineString);
			}
		}

		static Delegate GetAddLineStringToMap_Lcom_google_android_gms_maps_model_PolylineOptions_Lcom_google_maps_android_data_LineString_Handler ()
		{
			if (cb_addLineStringToMap_Lcom_google_android_gms_maps_model_PolylineOptions_Lcom_google_maps_android_data_LineString_ == null)
				cb_addLineStringToMap_Lcom_google_android_gms_maps_model_PolylineOptions_Lcom_google_maps_android_data_LineString_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AddLineStringToMap_Lcom_google_android_gms_maps_model_PolylineOptions_Lcom_google_maps_android_data_LineString_);
			return cb_addLineStringToMap_Lcom_google_android_gms_maps_model_PolylineOptions_Lcom_google_maps_android_data_LineString_;
		}

		static IntPtr n_AddLineStringToMap_Lcom_google_android_gms_maps_model_PolylineOptions_Lcom_google_maps_android_data_LineString_ (IntPtr jnienv, IntPtr native__this, IntPtr native_polylineOptions, IntPtr native_lineString)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.Model.PolylineOptions polylineOptions = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.PolylineOptions> (native_polylineOptions, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Data.LineString lineString = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.LineString> (native_lineString, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.Model.Polyline __ret = __this.AddLineStringToMap (polylineOptions, lineString);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

		static Delegate cb_addPointToMap_Lcom_google_android_gms_maps_model_MarkerOptions_Lcom_google_maps_android_data_Point_;
		static IntPtr id_addPointToMap_Lcom_google_android_gms_maps_model_MarkerOptions_Lcom_google_maps_android_data_Point_;

		/// <summary>
		/// Calls the Java addPointToMap with marker options and a Point and returns the Marker
		/// wrapper. It follows the same call, ownership and keep-alive pattern as
		/// AddLineStringToMap.
		/// </summary>
		[Register ("addPointToMap", "(Lcom/google/android/gms/maps/model/MarkerOptions;Lcom/google/maps/android/data/Point;)Lcom/google/android/gms/maps/model/Marker;", "GetAddPointToMap_Lcom_google_android_gms_maps_model_MarkerOptions_Lcom_google_maps_android_data_Point_Handler")]
		protected virtual unsafe global::Android.Gms.Maps.Model.Marker AddPointToMap (global::Android.Gms.Maps.Model.MarkerOptions markerOptions, global::Android.Gms.Data.Point point)
		{
			if (id_addPointToMap_Lcom_google_android_gms_maps_model_MarkerOptions_Lcom_google_maps_android_data_Point_ == IntPtr.Zero)
				id_addPointToMap_Lcom_google_android_gms_maps_model_MarkerOptions_Lcom_google_maps_android_data_Point_ = JNIEnv.GetMethodID (class_ref, "addPointToMap", "(Lcom/google/android/gms/maps/model/MarkerOptions;Lcom/google/maps/android/data/Point;)Lcom/google/android/gms/maps/model/Marker;");
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Android.Gms.Maps.Model.Marker>(global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_addPointToMap_Lcom_google_android_gms_maps_model_MarkerOptions_Lcom_google_maps_android_data_Point_, new JValue (markerOptions), new JValue (point)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Android.Gms.Maps.Model.Marker>(global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addPointToMap", "(Lcom/google/android/gms/maps/model/MarkerOptions;Lcom/google/maps/android/data/Point;)Lcom/google/android/gms/maps/model/Marker;"), new JValue (markerOptions), new JValue (point)), JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (markerOptions);
				GC.KeepAlive (point);
			}
		}

		static Delegate GetAddPointToMap_Lcom_google_android_gms_maps_model_MarkerOptions_Lcom_google_maps_android_data_Point_Handler ()
		{
			if (cb_addPointToMap_Lcom_google_android_gms_maps_model_MarkerOptions_Lcom_google_maps_android_data_Point_ == null)
				cb_addPointToMap_Lcom_google_android_gms_maps_model_MarkerOptions_Lcom_google_maps_android_data_Point_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AddPointToMap_Lcom_google_android_gms_maps_model_MarkerOptions_Lcom_google_maps_android_data_Point_);
			return cb_addPointToMap_Lcom_google_android_gms_maps_model_MarkerOptions_Lcom_google_maps_android_data_Point_;
		}

		static IntPtr n_AddPointToMap_Lcom_google_android_gms_maps_model_MarkerOptions_Lcom_google_maps_android_data_Point_ (IntPtr jnienv, IntPtr native__this, IntPtr native_markerOptions, IntPtr native_point)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.Model.MarkerOptions markerOptions = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.MarkerOptions> (native_markerOptions, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Data.Point point = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Point> (native_point, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.Model.Marker __ret = __this.AddPointToMap (markerOptions, point);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

		static Delegate cb_addPolygonToMap_Lcom_google_android_gms_maps_model_PolygonOptions_Lcom_google_maps_android_data_DataPolygon_;
		static IntPtr id_addPolygonToMap_Lcom_google_android_gms_maps_model_PolygonOptions_Lcom_google_maps_android_data_DataPolygon_;

		/// <summary>
		/// Calls the Java addPolygonToMap with polygon options and a polygon, and returns the map
		/// model's Polygon wrapper. The Java parameter type is DataPolygon, which is exposed here
		/// as the IDataPolygon interface.
		/// </summary>
		[Register ("addPolygonToMap", "(Lcom/google/android/gms/maps/model/PolygonOptions;Lcom/google/maps/android/data/DataPolygon;)Lcom/google/android/gms/maps/model/Polygon;", "GetAddPolygonToMap_Lcom_google_android_gms_maps_model_PolygonOptions_Lcom_google_maps_android_data_DataPolygon_Handler")]
		protected virtual unsafe global::Android.Gms.Maps.Model.Polygon AddPolygonToMap (global::Android.Gms.Maps.Model.PolygonOptions polygonOptions, global::Android.Gms.Data.IDataPolygon polygon)
		{
			if (id_addPolygonToMap_Lcom_google_android_gms_maps_model_PolygonOptions_Lcom_google_maps_android_data_DataPolygon_ == IntPtr.Zero)
				id_addPolygonToMap_Lcom_google_android_gms_maps_model_PolygonOptions_Lcom_google_maps_android_data_DataPolygon_ = JNIEnv.GetMethodID (class_ref, "addPolygonToMap", "(Lcom/google/android/gms/maps/model/PolygonOptions;Lcom/google/maps/android/data/DataPolygon;)Lcom/google/android/gms/maps/model/Polygon;");
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Android.Gms.Maps.Model.Polygon>(global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_addPolygonToMap_Lcom_google_android_gms_maps_model_PolygonOptions_Lcom_google_maps_android_data_DataPolygon_, new JValue (polygonOptions), new JValue (polygon)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Android.Gms.Maps.Model.Polygon>(global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addPolygonToMap", "(Lcom/google/android/gms/maps/model/PolygonOptions;Lcom/google/maps/android/data/DataPolygon;)Lcom/google/android/gms/maps/model/Polygon;"), new JValue (polygonOptions), new JValue (polygon)), JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (polygonOptions);
				GC.KeepAlive (polygon);
			}
		}

		static Delegate GetAddPolygonToMap_Lcom_google_android_gms_maps_model_PolygonOptions_Lcom_google_maps_android_data_DataPolygon_Handler ()
		{
			if (cb_addPolygonToMap_Lcom_google_android_gms_maps_model_PolygonOptions_Lcom_google_maps_android_data_DataPolygon_ == null)
				cb_addPolygonToMap_Lcom_google_android_gms_maps_model_PolygonOptions_Lcom_google_maps_android_data_DataPolygon_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AddPolygonToMap_Lcom_google_android_gms_maps_model_PolygonOptions_Lcom_google_maps_android_data_DataPolygon_);
			return cb_addPolygonToMap_Lcom_google_android_gms_maps_model_PolygonOptions_Lcom_google_maps_android_data_DataPolygon_;
		}

		static IntPtr n_AddPolygonToMap_Lcom_google_android_gms_maps_model_PolygonOptions_Lcom_google_maps_android_data_DataPolygon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_polygonOptions, IntPtr native_polygon)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.Model.PolygonOptions polygonOptions = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.PolygonOptions> (native_polygonOptions, JniHandleOwnership.DoNotTransfer);
			// Resolves the polygon argument through the IDataPolygon interface. A Java object
			// implementing DataPolygon can therefore reach the override without having a managed
			// class of its own.
			global::Android.Gms.Data.IDataPolygon polygon = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.IDataPolygon> (native_polygon, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.Model.Polygon __ret = __this.AddPolygonToMap (polygonOptions, polygon);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

		static Delegate cb_assignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_;
		static IntPtr id_assignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_;

		/// <summary>
		/// Calls the Java assignStyleMap with two maps: style map entries from string to string,
		/// and styles from string to KmlStyle. Both are Java HashMap parameters, so each dictionary
		/// must first become a Java map handle.
		/// </summary>
		[Register ("assignStyleMap", "(Ljava/util/HashMap;Ljava/util/HashMap;)V", "GetAssignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_Handler")]
		public virtual unsafe void AssignStyleMap (global::System.Collections.Generic.IDictionary<string, string> styleMap, global::System.Collections.Generic.IDictionary<string, global::Android.Gms.Data.Kml.KmlStyle> styles)
		{
			if (id_assignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_ == IntPtr.Zero)
				id_assignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_ = JNIEnv.GetMethodID (class_ref, "assignStyleMap", "(Ljava/util/HashMap;Ljava/util/HashMap;)V");
			// Converts both dictionaries into Java map local references before the try block. Any
			// failure in this conversion therefore happens before the Java call and its cleanup
			// begin.
			var native_styleMap = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (styleMap);
			var native_styles = global::Android.Runtime.JavaDictionary<string, global::Android.Gms.Data.Kml.KmlStyle>.ToLocalJniHandle (styles);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_assignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_, new JValue (native_styleMap), new JValue (native_styles));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "assignStyleMap", "(Ljava/util/HashMap;Ljava/util/HashMap;)V"), new JValue (native_styleMap), new JValue (native_styles));
			} finally {
				// Deletes both temporary map references, then keeps the managed dictionaries
				// alive. The dictionaries must outlive the Java call, because the JNI handles were
				// built from them.
				JNIEnv.DeleteLocalRef(native_styleMap);
				JNIEnv.DeleteLocalRef(native_styles);
				GC.KeepAlive (styleMap);
				GC.KeepAlive (styles);
			}
		}

		static Delegate GetAssignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_Handler ()
		{
			if (cb_assignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_ == null)
				cb_assignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AssignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_);
			return cb_assignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_;
		}

		/// <summary>
		/// Runs when Java calls assignStyleMap on a subclass instance. It wraps the two incoming
		/// Java maps as dictionaries without taking ownership, since the calling frame still owns
		/// those references, and calls the managed override.
		/// </summary>
		static void n_AssignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_styleMap, IntPtr native_styles)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string> styleMap = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_styleMap, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Android.Gms.Data.Kml.KmlStyle> styles = global::Android.Runtime.JavaDictionary<string, global::Android.Gms.Data.Kml.KmlStyle>.FromJniHandle (native_styles, JniHandleOwnership.DoNotTransfer);
			__this.AssignStyleMap (styleMap, styles);
		}

		static Delegate cb_attachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_;
		static IntPtr id_attachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_;

		/// <summary>
		/// Calls the Java attachGroundOverlay with overlay options and returns the resulting
		/// GroundOverlay wrapper. It is public and virtual, so a subclass can override it and Java
		/// still reaches that override through the registered handler.
		/// </summary>
		[Register ("attachGroundOverlay", "(Lcom/google/android/gms/maps/model/GroundOverlayOptions;)Lcom/google/android/gms/maps/model/GroundOverlay;", "GetAttachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_Handler")]
		public virtual unsafe global::Android.Gms.Maps.Model.GroundOverlay AttachGroundOverlay (global::Android.Gms.Maps.Model.GroundOverlayOptions groundOverlayOptions)
		{
			if (id_attachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_ == IntPtr.Zero)
				id_attachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_ = JNIEnv.GetMethodID (class_ref, "attachGroundOverlay", "(Lcom/google/android/gms/maps/model/GroundOverlayOptions;)Lcom/google/android/gms/maps/model/GroundOverlay;");
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Android.Gms.Maps.Model.GroundOverlay>(global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_attachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_, new JValue (groundOverlayOptions)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Android.Gms.Maps.Model.GroundOverlay>(global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "attachGroundOverlay", "(Lcom/google/android/gms/maps/model/GroundOverlayOptions;)Lcom/google/android/gms/maps/model/GroundOverlay;"), new JValue (groundOverlayOptions)), JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (groundOverlayOptions);
			}
		}

		static Delegate GetAttachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_Handler ()
		{
			if (cb_attachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_ == null)
				cb_attachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AttachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_);
			return cb_attachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_;
		}

		static IntPtr n_AttachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_groundOverlayOptions)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.Model.GroundOverlayOptions groundOverlayOptions = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.GroundOverlayOptions> (native_groundOverlayOptions, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.Model.GroundOverlay __ret = __this.AttachGroundOverlay (groundOverlayOptions);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

		static Delegate cb_clearStylesRenderer;
		static IntPtr id_clearStylesRenderer;

		/// <summary>
		/// Calls the Java clearStylesRenderer, which takes no arguments and returns nothing. With
		/// no arguments to keep alive, no try/finally block is needed.
		/// </summary>
		[Register ("clearStylesRenderer", "()V", "GetClearStylesRendererHandler")]
		public virtual void ClearStylesRenderer ()
		{
			if (id_clearStylesRenderer == IntPtr.Zero)
				id_clearStylesRenderer = JNIEnv.GetMethodID (class_ref, "clearStylesRenderer", "()V");
			// Uses the same virtual or nonvirtual choice as every instance member. A subclass
			// override that calls base therefore runs Renderer's Java body rather than recursing.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_clearStylesRenderer);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearStylesRenderer", "()V"));
		}

		static Delegate GetClearStylesRendererHandler ()
		{
			if (cb_clearStylesRenderer == null)
				cb_clearStylesRenderer = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearStylesRenderer);
			return cb_clearStylesRenderer;
		}

		static void n_ClearStylesRenderer (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearStylesRenderer ();
		}

		static Delegate cb_getContainerFeature_Ljava_lang_Object_;
		static IntPtr id_getContainerFeature_Ljava_lang_Object_;

		/// <summary>
		/// Calls the Java getContainerFeature with any Java object and returns the Feature that
		/// Java gives back. mapObject is typed as plain Java Object, so any Java peer can be
		/// passed.
		/// </summary>
		[Register ("getContainerFeature", "(Ljava/lang/Object;)Lcom/google/maps/android/data/Feature;", "GetGetContainerFeature_Ljava_lang_Object_Handler")]
		public virtual unsafe global::Android.Gms.Data.Feature GetContainerFeature (global::Java.Lang.Object mapObject)
		{
			if (id_getContainerFeature_Ljava_lang_Object_ == IntPtr.Zero)
				id_getContainerFeature_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "getContainerFeature", "(Ljava/lang/Object;)Lcom/google/maps/android/data/Feature;");
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Android.Gms.Data.Feature>(global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getContainerFeature_Ljava_lang_Object_, new JValue (mapObject)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Android.Gms.Data.Feature>(global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContainerFeature", "(Ljava/lang/Object;)Lcom/google/maps/android/data/Feature;"), new JValue (mapObject)), JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (mapObject);
			}
		}

		static Delegate GetGetContainerFeature_Ljava_lang_Object_Handler ()
		{
			if (cb_getContainerFeature_Ljava_lang_Object_ == null)
				cb_getContainerFeature_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetContainerFeature_Ljava_lang_Object_);
			return cb_getContainerFeature_Ljava_lang_Object_;
		}

		static IntPtr n_GetContainerFeature_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapObject)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object mapObject = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_mapObject, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Data.Feature __ret = __this.GetContainerFeature (mapObject);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

		static Delegate cb_getFeature_Ljava_lang_Object_;
		static IntPtr id_getFeature_Ljava_lang_Object_;

		/// <summary>
		/// Calls the Java getFeature with the same parameter and return types as
		/// GetContainerFeature, but through a separate Java method and method ID.
		/// </summary>
		[Register ("getFeature", "(Ljava/lang/Object;)Lcom/google/maps/android/data/Feature;", "GetGetFeature_Ljava_lang_Object_Handler")]
		public virtual unsafe global::Android.Gms.Data.Feature GetFeature (global::Java.Lang.Object mapObject)
		{
			if (id_getFeature_Ljava_lang_Object_ == IntPtr.Zero)
				id_getFeature_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "getFeature", "(Ljava/lang/Object;)Lcom/google/maps/android/data/Feature;");
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Android.Gms.Data.Feature>(global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getFeature_Ljava_lang_Object_, new JValue (mapObject)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Android.Gms.Data.Feature>(global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFeature", "(Ljava/lang/Object;)Lcom/google/maps/android/data/Feature;"), new JValue (mapObject)), JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (mapObject);
			}
		}

		static Delegate GetGetFeature_Ljava_lang_Object_Handler ()
		{
			if (cb_getFeature_Ljava_lang_Object_ == null)
				cb_getFeature_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetFeature_Ljava_lang_Object_);
			return cb_getFeature_Ljava_lang_Object_;
		}

		static IntPtr n_GetFeature_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapObject)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object mapObject = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_mapObject, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Data.Feature __ret = __this.GetFeature (mapObject);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

		static Delegate cb_getPlacemarkStyle_Ljava_lang_String_;
		static IntPtr id_getPlacemarkStyle_Ljava_lang_String_;

		/// <summary>
		/// The handler for GetPlacemarkStyle comes before the method itself. Member order makes no
		/// difference, because the runtime finds the handler by the name given in the Register
		/// attribute.
		/// </summary>
		static Delegate GetGetPlacemarkStyle_Ljava_lang_String_Handler ()
		{
			if (cb_getPlacemarkStyle_Ljava_lang_String_ == null)
				cb_getPlacemarkStyle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPlacemarkStyle_Ljava_lang_String_);
			return cb_getPlacemarkStyle_Ljava_lang_String_;
		}

		static IntPtr n_GetPlacemarkStyle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_styleId)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the incoming Java string to a C# string without taking its reference,
			// because the JNI frame of the call still owns it.
			string styleId = global::Android.Runtime.JNIEnv.GetString (native_styleId, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Data.Kml.KmlStyle __ret = __this.GetPlacemarkStyle (styleId);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

		/// <summary>
		/// Calls the Java getPlacemarkStyle with a style ID string and returns the KmlStyle
		/// wrapper. Unlike object arguments, the string has no Java peer, so a Java string is
		/// created for the call and deleted afterwards.
		/// </summary>
		[Register ("getPlacemarkStyle", "(Ljava/lang/String;)Lcom/google/maps/android/data/kml/KmlStyle;", "GetGetPlacemarkStyle_Ljava_lang_String_Handler")]
		protected virtual unsafe global::Android.Gms.Data.Kml.KmlStyle GetPlacemarkStyle (string styleId)
		{
			if (id_getPlacemarkStyle_Ljava_lang_String_ == IntPtr.Zero)
				id_getPlacemarkStyle_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getPlacemarkStyle", "(Ljava/lang/String;)Lcom/google/maps/android/data/kml/KmlStyle;");
			// Creates a Java string local reference from styleId before the try block, so the
			// finally block always deletes it, including when the Java call throws.
			IntPtr native_styleId = JNIEnv.NewString (styleId);
			try {
				// Uses a one-slot stack array instead of a params JValue argument, because the
				// string's handle is passed as a raw IntPtr in the JValue.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_styleId);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Android.Gms.Data.Kml.KmlStyle>(global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getPlacemarkStyle_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Android.Gms.Data.Kml.KmlStyle>(global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPlacemarkStyle", "(Ljava/lang/String;)Lcom/google/maps/android/data/kml/KmlStyle;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the temporary Java string. No KeepAlive is needed here, because a C#
				// string has no Java peer tied to its lifetime.
				JNIEnv.DeleteLocalRef(native_styleId);
			}
		}

		/// <summary>
		/// Only a method ID is cached here, with no delegate field. The method is static, so Java
		/// never calls back into a managed override of it.
		/// </summary>
		static IntPtr id_getPlacemarkVisibility_Lcom_google_maps_android_data_Feature_;

		/// <summary>
		/// Calls the Java static getPlacemarkVisibility on class_ref with one Feature and returns
		/// its boolean. The empty third Register argument means it has no callback handler, and
		/// static methods cannot be overridden anyway.
		/// </summary>
		[Register ("getPlacemarkVisibility", "(Lcom/google/maps/android/data/Feature;)Z", "")]
		protected static unsafe bool GetPlacemarkVisibility (global::Android.Gms.Data.Feature feature)
		{
			if (id_getPlacemarkVisibility_Lcom_google_maps_android_data_Feature_ == IntPtr.Zero)
				id_getPlacemarkVisibility_Lcom_google_maps_android_data_Feature_ = JNIEnv.GetStaticMethodID (class_ref, "getPlacemarkVisibility", "(Lcom/google/maps/android/data/Feature;)Z");
			try {
				// Uses GetStaticMethodID and CallStaticBooleanMethod against the class rather than
				// an instance Handle, so it never uses the threshold branch.
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_getPlacemarkVisibility_Lcom_google_maps_android_data_Feature_, new JValue (feature));
				return __ret;
			} finally {
				GC.KeepAlive (feature);
			}
		}

		static Delegate cb_putContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_;
		static IntPtr id_putContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_;

		/// <summary>
		/// Calls the Java putContainerFeature with a map object and a Feature, in that order. It is
		/// protected and virtual, so subclasses can override it or call it.
		/// </summary>
		[Register ("putContainerFeature", "(Ljava/lang/Object;Lcom/google/maps/android/data/Feature;)V", "GetPutContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_Handler")]
		protected virtual unsafe void PutContainerFeature (global::Java.Lang.Object mapObject, global::Android.Gms.Data.Feature placemark)
		{
			if (id_putContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_ == IntPtr.Zero)
				id_putContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_ = JNIEnv.GetMethodID (class_ref, "putContainerFeature", "(Ljava/lang/Object;Lcom/google/maps/android/data/Feature;)V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_putContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_, new JValue (mapObject), new JValue (placemark));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "putContainerFeature", "(Ljava/lang/Object;Lcom/google/maps/android/data/Feature;)V"), new JValue (mapObject), new JValue (placemark));
			} finally {
				GC.KeepAlive (mapObject);
				GC.KeepAlive (placemark);
			}
		}

		static Delegate GetPutContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_Handler ()
		{
			if (cb_putContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_ == null)
				cb_putContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_PutContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_);
			return cb_putContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_;
		}

		static void n_PutContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapObject, IntPtr native_placemark)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object mapObject = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_mapObject, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Data.Feature placemark = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Feature> (native_placemark, JniHandleOwnership.DoNotTransfer);
			__this.PutContainerFeature (mapObject, placemark);
		}

		static Delegate cb_putFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_;
		static IntPtr id_putFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_;

		/// <summary>
		/// Calls the Java putFeatures with a feature first and an object second, the reverse order
		/// of PutContainerFeature. Mixing up the two argument orders would send the objects to the
		/// wrong parameters.
		/// </summary>
		[Register ("putFeatures", "(Lcom/google/maps/android/data/Feature;Ljava/lang/Object;)V", "GetPutFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_Handler")]
		public virtual unsafe void PutFeatures (global::Android.Gms.Data.Feature feature, global::Java.Lang.Object @object)
		{
			if (id_putFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_ == IntPtr.Zero)
				id_putFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "putFeatures", "(Lcom/google/maps/android/data/Feature;Ljava/lang/Object;)V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_putFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_, new JValue (feature), new JValue (@object));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "putFeatures", "(Lcom/google/maps/android/data/Feature;Ljava/lang/Object;)V"), new JValue (feature), new JValue (@object));
			} finally {
				GC.KeepAlive (feature);
				GC.KeepAlive (@object);
			}
		}

		static Delegate GetPutFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_Handler ()
		{
			if (cb_putFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_ == null)
				cb_putFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_PutFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_);
			return cb_putFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_;
		}

		static void n_PutFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feature, IntPtr native__object)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Data.Feature feature = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Feature> (native_feature, JniHandleOwnership.DoNotTransfer);
			// The escaped @object name only lets C# use the keyword as an identifier. The value is
			// any Java object resolved from the callback argument.
			global::Java.Lang.Object @object = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native__object, JniHandleOwnership.DoNotTransfer);
			__this.PutFeatures (feature, @object);
		}

		static Delegate cb_putImagesCache_Ljava_lang_String_Landroid_graphics_Bitmap_;
		static IntPtr id_putImagesCache_Ljava_lang_String_Landroid_graphics_Bitmap_;

		/// <summary>
		/// Calls the Java putImagesCache with a string key and a Bitmap. The key needs a temporary
		/// Java string, while the bitmap is passed through its existing peer handle.
		/// </summary>
		[Register ("putImagesCache", "(Ljava/lang/String;Landroid/graphics/Bitmap;)V", "GetPutImagesCache_Ljava_lang_String_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe void PutImagesCache (string groundOverlayUrl, global::Android.Graphics.Bitmap bitmap)
		{
			if (id_putImagesCache_Ljava_lang_String_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_putImagesCache_Ljava_lang_String_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "putImagesCache", "(Ljava/lang/String;Landroid/graphics/Bitmap;)V");
			// Creates the Java string before the try block, and the finally block deletes it. The
			// bitmap, by contrast, is kept alive rather than deleted, because this method does not
			// own its reference.
			IntPtr native_groundOverlayUrl = JNIEnv.NewString (groundOverlayUrl);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_groundOverlayUrl);
				__args [1] = new JValue (bitmap);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_putImagesCache_Ljava_lang_String_Landroid_graphics_Bitmap_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "putImagesCache", "(Ljava/lang/String;Landroid/graphics/Bitmap;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_groundOverlayUrl);
				GC.KeepAlive (bitmap);
			}
		}

		static Delegate GetPutImagesCache_Ljava_lang_String_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_putImagesCache_Ljava_lang_String_Landroid_graphics_Bitmap_ == null)
				cb_putImagesCache_Ljava_lang_String_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_PutImagesCache_Ljava_lang_String_Landroid_graphics_Bitmap_);
			return cb_putImagesCache_Ljava_lang_String_Landroid_graphics_Bitmap_;
		}

		static void n_PutImagesCache_Ljava_lang_String_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_groundOverlayUrl, IntPtr native_bitmap)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string groundOverlayUrl = global::Android.Runtime.JNIEnv.GetString (native_groundOverlayUrl, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
			__this.PutImagesCache (groundOverlayUrl, bitmap);
		}

		/// <summary>
		/// The two PutStyles overloads share a Java method name but have separate delegate and ID
		/// fields. Their descriptors, ()V and (HashMap)V, resolve to different Java methods.
		/// </summary>
		static Delegate cb_putStyles;
		static IntPtr id_putStyles;

		/// <summary>
		/// Calls the Java putStyles overload that takes no arguments. As with ClearStylesRenderer,
		/// there is nothing to marshal or keep alive.
		/// </summary>
		[Register ("putStyles", "()V", "GetPutStylesHandler")]
		public virtual void PutStyles ()
		{
			if (id_putStyles == IntPtr.Zero)
				id_putStyles = JNIEnv.GetMethodID (class_ref, "putStyles", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_putStyles);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "putStyles", "()V"));
		}

		static Delegate GetPutStylesHandler ()
		{
			if (cb_putStyles == null)
				cb_putStyles = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PutStyles);
			return cb_putStyles;
		}

		static void n_PutStyles (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PutStyles ();
		}

		static Delegate cb_putStyles_Ljava_util_HashMap_;
		static IntPtr id_putStyles_Ljava_util_HashMap_;

		/// <summary>
		/// Calls the Java putStyles overload that takes a HashMap of named styles. The dictionary
		/// is converted into a temporary Java map, which is released once the call finishes.
		/// </summary>
		[Register ("putStyles", "(Ljava/util/HashMap;)V", "GetPutStyles_Ljava_util_HashMap_Handler")]
		public virtual unsafe void PutStyles (global::System.Collections.Generic.IDictionary<string, global::Android.Gms.Data.Kml.KmlStyle> styles)
		{
			if (id_putStyles_Ljava_util_HashMap_ == IntPtr.Zero)
				id_putStyles_Ljava_util_HashMap_ = JNIEnv.GetMethodID (class_ref, "putStyles", "(Ljava/util/HashMap;)V");
			var native_styles = global::Android.Runtime.JavaDictionary<string, global::Android.Gms.Data.Kml.KmlStyle>.ToLocalJniHandle (styles);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_styles);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_putStyles_Ljava_util_HashMap_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "putStyles", "(Ljava/util/HashMap;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_styles);
				GC.KeepAlive (styles);
			}
		}

		static Delegate GetPutStyles_Ljava_util_HashMap_Handler ()
		{
			if (cb_putStyles_Ljava_util_HashMap_ == null)
				cb_putStyles_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PutStyles_Ljava_util_HashMap_);
			return cb_putStyles_Ljava_util_HashMap_;
		}

		static void n_PutStyles_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_styles)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java map as a dictionary without taking ownership. The override
			// then reads the Java map through this wrapper.
			global::System.Collections.Generic.IDictionary<string, global::Android.Gms.Data.Kml.KmlStyle> styles = global::Android.Runtime.JavaDictionary<string, global::Android.Gms.Data.Kml.KmlStyle>.FromJniHandle (native_styles, JniHandleOwnership.DoNotTransfer);
			__this.PutStyles (styles);
		}

		static Delegate cb_removeFeature_Lcom_google_maps_android_data_Feature_;
		static IntPtr id_removeFeature_Lcom_google_maps_android_data_Feature_;

		/// <summary>
		/// Calls the Java removeFeature with one Feature. It is protected and virtual, and it is
		/// registered for callbacks so that a subclass override runs when Java removes a feature.
		/// </summary>
		[Register ("removeFeature", "(Lcom/google/maps/android/data/Feature;)V", "GetRemoveFeature_Lcom_google_maps_android_data_Feature_Handler")]
		protected virtual unsafe void RemoveFeature (global::Android.Gms.Data.Feature feature)
		{
			if (id_removeFeature_Lcom_google_maps_android_data_Feature_ == IntPtr.Zero)
				id_removeFeature_Lcom_google_maps_android_data_Feature_ = JNIEnv.GetMethodID (class_ref, "removeFeature", "(Lcom/google/maps/android/data/Feature;)V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_removeFeature_Lcom_google_maps_android_data_Feature_, new JValue (feature));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeFeature", "(Lcom/google/maps/android/data/Feature;)V"), new JValue (feature));
			} finally {
				GC.KeepAlive (feature);
			}
		}

		static Delegate GetRemoveFeature_Lcom_google_maps_android_data_Feature_Handler ()
		{
			if (cb_removeFeature_Lcom_google_maps_android_data_Feature_ == null)
				cb_removeFeature_Lcom_google_maps_android_data_Feature_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveFeature_Lcom_google_maps_android_data_Feature_);
			return cb_removeFeature_Lcom_google_maps_android_data_Feature_;
		}

		static void n_RemoveFeature_Lcom_google_maps_android_data_Feature_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feature)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Data.Feature feature = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Feature> (native_feature, JniHandleOwnership.DoNotTransfer);
			__this.RemoveFeature (feature);
		}

		static IntPtr id_removeFeatures_Ljava_util_HashMap_;

		/// <summary>
		/// Calls the Java static removeFeatures with a map from Feature to Object. Because it is
		/// static, it has no callback handler and cannot be overridden, and it runs against
		/// class_ref without an instance.
		/// </summary>
		[Register ("removeFeatures", "(Ljava/util/HashMap;)V", "")]
		protected static unsafe void RemoveFeatures (global::System.Collections.Generic.IDictionary<global::Android.Gms.Data.Feature, global::Java.Lang.Object> features)
		{
			if (id_removeFeatures_Ljava_util_HashMap_ == IntPtr.Zero)
				id_removeFeatures_Ljava_util_HashMap_ = JNIEnv.GetStaticMethodID (class_ref, "removeFeatures", "(Ljava/util/HashMap;)V");
			// Converts the dictionary into a Java map reference outside the try block. The finally
			// block deletes it after the static call and keeps the managed dictionary alive.
			var native_features = global::Android.Runtime.JavaDictionary<global::Android.Gms.Data.Feature, global::Java.Lang.Object>.ToLocalJniHandle (features);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_features);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_removeFeatures_Ljava_util_HashMap_, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_features);
				GC.KeepAlive (features);
			}
		}

		static IntPtr id_removeFromMap_Ljava_lang_Object_;

		/// <summary>
		/// Calls the Java static removeFromMap with any Java object. It needs no Renderer instance,
		/// and the argument is kept alive until the call returns.
		/// </summary>
		[Register ("removeFromMap", "(Ljava/lang/Object;)V", "")]
		public static unsafe void RemoveFromMap (global::Java.Lang.Object mapObject)
		{
			if (id_removeFromMap_Ljava_lang_Object_ == IntPtr.Zero)
				id_removeFromMap_Ljava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "removeFromMap", "(Ljava/lang/Object;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (mapObject);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_removeFromMap_Ljava_lang_Object_, __args);
			} finally {
				GC.KeepAlive (mapObject);
			}
		}

		static Delegate cb_setLayerVisibility_Z;
		static IntPtr id_setLayerVisibility_Z;

		/// <summary>
		/// Calls the Java setLayerVisibility with a single boolean. The descriptor (Z)V means one
		/// boolean in and no result, so the value goes straight into a JValue and needs no cleanup.
		/// </summary>
		[Register ("setLayerVisibility", "(Z)V", "GetSetLayerVisibility_ZHandler")]
		protected virtual unsafe void SetLayerVisibility (bool layerOnMap)
		{
			if (id_setLayerVisibility_Z == IntPtr.Zero)
				id_setLayerVisibility_Z = JNIEnv.GetMethodID (class_ref, "setLayerVisibility", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setLayerVisibility_Z, new JValue (layerOnMap));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLayerVisibility", "(Z)V"), new JValue (layerOnMap));
		}

		static Delegate GetSetLayerVisibility_ZHandler ()
		{
			if (cb_setLayerVisibility_Z == null)
				cb_setLayerVisibility_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLayerVisibility_Z);
			return cb_setLayerVisibility_Z;
		}

		/// <summary>
		/// Runs when Java calls setLayerVisibility on a subclass instance. The boolean comes in by
		/// value, and the virtual method is called so that an override can act on it.
		/// </summary>
		static void n_SetLayerVisibility_Z (IntPtr jnienv, IntPtr native__this, bool layerOnMap)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLayerVisibility (layerOnMap);
		}

		static Delegate cb_storeData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_;
		static IntPtr id_storeData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_;

		/// <summary>
		/// Calls the Java storeData with five collections. In order, they are styles, style maps,
		/// features keyed by KmlPlacemark, folders as a list of KmlContainer, and ground overlays.
		/// The HashMap and ArrayList types in the descriptor decide how each collection is
		/// converted.
		/// </summary>
		[Register ("storeData", "(Ljava/util/HashMap;Ljava/util/HashMap;Ljava/util/HashMap;Ljava/util/ArrayList;Ljava/util/HashMap;)V", "GetStoreData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_Handler")]
		protected virtual unsafe void StoreData (global::System.Collections.Generic.IDictionary<string, global::Android.Gms.Data.Kml.KmlStyle> styles, global::System.Collections.Generic.IDictionary<string, string> styleMaps, global::System.Collections.Generic.IDictionary<global::Android.Gms.Data.Kml.KmlPlacemark, global::Java.Lang.Object> features, global::System.Collections.Generic.IList<global::Android.Gms.Data.Kml.KmlContainer> folders, global::System.Collections.Generic.IDictionary<global::Android.Gms.Data.Kml.KmlGroundOverlay, global::Android.Gms.Maps.Model.GroundOverlay> groundOverlays)
		{
			if (id_storeData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_ == IntPtr.Zero)
				id_storeData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_ = JNIEnv.GetMethodID (class_ref, "storeData", "(Ljava/util/HashMap;Ljava/util/HashMap;Ljava/util/HashMap;Ljava/util/ArrayList;Ljava/util/HashMap;)V");
			// Converts all five collections into Java local references before the try block. Four
			// become Java maps through JavaDictionary and one becomes a Java list through
			// JavaList.
			var native_styles = global::Android.Runtime.JavaDictionary<string, global::Android.Gms.Data.Kml.KmlStyle>.ToLocalJniHandle (styles);
			var native_styleMaps = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (styleMaps);
			var native_features = global::Android.Runtime.JavaDictionary<global::Android.Gms.Data.Kml.KmlPlacemark, global::Java.Lang.Object>.ToLocalJniHandle (features);
			var native_folders = global::Android.Runtime.JavaList<global::Android.Gms.Data.Kml.KmlContainer>.ToLocalJniHandle (folders);
			var native_groundOverlays = global::Android.Runtime.JavaDictionary<global::Android.Gms.Data.Kml.KmlGroundOverlay, global::Android.Gms.Maps.Model.GroundOverlay>.ToLocalJniHandle (groundOverlays);
			try {
				// The five slots must follow the descriptor's parameter order. Swapping slots 0
				// and 1, for example, would pass the style-map HashMap where Java expects the
				// styles HashMap. Both are HashMaps, so JNI would not reject the swap.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (native_styles);
				__args [1] = new JValue (native_styleMaps);
				__args [2] = new JValue (native_features);
				__args [3] = new JValue (native_folders);
				__args [4] = new JValue (native_groundOverlays);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_storeData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "storeData", "(Ljava/util/HashMap;Ljava/util/HashMap;Ljava/util/HashMap;Ljava/util/ArrayList;Ljava/util/HashMap;)V"), __args);
			} finally {
				// Deletes all five temporary Java references, then keeps the five managed
				// collections alive until this point. Five local references per call would
				// otherwise accumulate in the caller's JNI frame.
				JNIEnv.DeleteLocalRef(native_styles);
				JNIEnv.DeleteLocalRef(native_styleMaps);
				JNIEnv.DeleteLocalRef(native_features);
				JNIEnv.DeleteLocalRef(native_folders);
				JNIEnv.DeleteLocalRef(native_groundOverlays);
				GC.KeepAlive (styles);
				GC.KeepAlive (styleMaps);
				GC.KeepAlive (features);
				GC.KeepAlive (folders);
				GC.KeepAlive (groundOverlays);
			}
		}

		static Delegate GetStoreData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_Handler ()
		{
			if (cb_storeData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_ == null)
				cb_storeData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_StoreData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_);
			return cb_storeData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_;
		}

		/// <summary>
		/// Runs when Java calls storeData on a subclass instance. It wraps each of the five
		/// incoming Java collections without taking ownership, in descriptor order, and passes them
		/// to the managed StoreData override.
		/// </summary>
		static void n_StoreData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_styles, IntPtr native_styleMaps, IntPtr native_features, IntPtr native_folders, IntPtr native_groundOverlays)
		{
			global::Android.Gms.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Android.Gms.Data.Kml.KmlStyle> styles = global::Android.Runtime.JavaDictionary<string, global::Android.Gms.Data.Kml.KmlStyle>.FromJniHandle (native_styles, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string> styleMaps = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_styleMaps, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<global::Android.Gms.Data.Kml.KmlPlacemark, global::Java.Lang.Object> features = global::Android.Runtime.JavaDictionary<global::Android.Gms.Data.Kml.KmlPlacemark, global::Java.Lang.Object>.FromJniHandle (native_features, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Android.Gms.Data.Kml.KmlContainer> folders = global::Android.Runtime.JavaList<global::Android.Gms.Data.Kml.KmlContainer>.FromJniHandle (native_folders, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<global::Android.Gms.Data.Kml.KmlGroundOverlay, global::Android.Gms.Maps.Model.GroundOverlay> groundOverlays = global::Android.Runtime.JavaDictionary<global::Android.Gms.Data.Kml.KmlGroundOverlay, global::Android.Gms.Maps.Model.GroundOverlay>.FromJniHandle (native_groundOverlays, JniHandleOwnership.DoNotTransfer);
			__this.StoreData (styles, styleMaps, features, folders, groundOverlays);
		}

#pragma warning restore 1591
	}
}
