/*
 * Binds the Java class com/google/maps/android/data/Layer so Layer objects can be queried for
 * features and default styles, placed on a map and subclassed from C#. Each Java method gets a
 * cached method ID and a virtual managed member that calls it through JNI. It also gets a cached
 * delegate and a static n_ callback through which Java reaches a managed override. Every member
 * compares GetType() with ThresholdType: a match calls Java virtually, and anything else calls
 * Layer's Java code non-virtually, so an override that calls base does not loop back into itself.
 * The listener types at the end carry feature clicks from Java to the FeatureClick event.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Data {
	[global::Android.Runtime.Register ("com/google/maps/android/data/Layer", DoNotGenerateAcw=true)]
	public abstract partial class Layer : global::Java.Lang.Object {
		/// <summary>
		/// Cache for the Java class reference. class_ref passes it by ref to FindClass, which fills
		/// it on the first access so later lookups reuse it.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/maps/android/data/Layer", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type where this binding
		/// stops. Every member below tests GetType() against ThresholdType and, for subclasses,
		/// makes non-virtual calls on ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// ThresholdType is typeof(Layer), so only a wrapper whose runtime type is exactly Layer
		/// takes the virtual call paths below.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Layer); }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer tells the base wrapper whether it takes over the
		/// passed JNI reference, for example TransferLocalRef to own a local reference returned
		/// from a call.
		/// </summary>
		protected Layer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// No-argument constructor ID for Layer, looked up once in the constructor and reused
		/// afterwards.
		/// </summary>
		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Layer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance is already attached to this peer, so no
			// second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, for example class MyLayer : Layer, GetType() is MyLayer.
				// The Java instance is then created from that type's own Java class with the ()V
				// signature rather than from Layer, so its Java methods route back to MyLayer's
				// overrides.
				if (GetType () != typeof (Layer)) {
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs only after SetHandle has attached the new handle,
					// so the peer already owns its handle while construction is in progress.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Only the exact Layer type reaches this branch. Its constructor ID is fetched
				// from class_ref on the first call and cached in id_ctor.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// This overload takes class_ref and id_ctor, so Layer's own no-argument
				// constructor runs on the handle just attached.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getContainers callback, created on first request so every
		/// registration shares one delegate instance.
		/// </summary>
		static Delegate cb_getContainers;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on Containers. The runtime calls
		/// it when a managed subclass is registered with Java, and receives the delegate that wraps
		/// n_GetContainers.
		/// </summary>
		static Delegate GetGetContainersHandler ()
		{
			if (cb_getContainers == null)
				cb_getContainers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContainers);
			return cb_getContainers;
		}

		/// <summary>
		/// Entry point Java uses when getContainers runs on an object whose peer is a managed
		/// subclass. The incoming this handle belongs to JNI, hence DoNotTransfer. The property
		/// result is returned as a fresh local reference that JNI hands back to the Java caller.
		/// </summary>
		static IntPtr n_GetContainers (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Containers);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getContainers on Layer, looked up on the first get and cached for the
		/// virtual path.
		/// </summary>
		static IntPtr id_getContainers;
		/// <summary>
		/// Returns the Java Iterable of containers wrapped as IIterable, and TransferLocalRef lets
		/// the wrapper own the local reference returned by the call. On the non-virtual path, the
		/// method ID is looked up on ThresholdClass at every call instead of being cached.
		/// </summary>
		public virtual unsafe global::Java.Lang.IIterable Containers {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Layer']/method[@name='getContainers' and count(parameter)=0]"
			[Register ("getContainers", "()Ljava/lang/Iterable;", "GetGetContainersHandler")]
			get {
				if (id_getContainers == IntPtr.Zero)
					id_getContainers = JNIEnv.GetMethodID (class_ref, "getContainers", "()Ljava/lang/Iterable;");
				// Example: inside MyLayer's override of Containers, base.Containers reaches this
				// getter with GetType() equal to MyLayer. The non-virtual call then runs Layer's
				// Java getContainers instead of dispatching back through Java into the override
				// again.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (JNIEnv.CallObjectMethod  (Handle, id_getContainers), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContainers", "()Ljava/lang/Iterable;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDefaultLineStringStyle;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is built on first request and cached in cb_getDefaultLineStringStyle, the
		/// handler named in the Register attribute of DefaultLineStringStyle.
		/// </summary>
		static Delegate GetGetDefaultLineStringStyleHandler ()
		{
			if (cb_getDefaultLineStringStyle == null)
				cb_getDefaultLineStringStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultLineStringStyle);
			return cb_getDefaultLineStringStyle;
		}

		static IntPtr n_GetDefaultLineStringStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DefaultLineStringStyle);
		}
#pragma warning restore 0169

		static IntPtr id_getDefaultLineStringStyle;
		/// <summary>
		/// Returns the Java default line string style wrapped as GeoJsonLineStringStyle. GetObject
		/// with TransferLocalRef takes ownership of the returned local reference.
		/// </summary>
		public virtual unsafe global::Android.Gms.Data.GeoJson.GeoJsonLineStringStyle DefaultLineStringStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Layer']/method[@name='getDefaultLineStringStyle' and count(parameter)=0]"
			[Register ("getDefaultLineStringStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonLineStringStyle;", "GetGetDefaultLineStringStyleHandler")]
			get {
				if (id_getDefaultLineStringStyle == IntPtr.Zero)
					id_getDefaultLineStringStyle = JNIEnv.GetMethodID (class_ref, "getDefaultLineStringStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonLineStringStyle;");
				// Example: for a subclass MyStyledLayer, GetType() differs from ThresholdType. The
				// method ID is fetched from ThresholdClass again, and CallNonvirtualObjectMethod
				// runs Layer's Java getter.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Data.GeoJson.GeoJsonLineStringStyle> (JNIEnv.CallObjectMethod  (Handle, id_getDefaultLineStringStyle), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Data.GeoJson.GeoJsonLineStringStyle> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultLineStringStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonLineStringStyle;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDefaultPointStyle;
#pragma warning disable 0169
		/// <summary>
		/// Like every Get...Handler here, this is found through the name in its member's Register
		/// attribute, so renaming it without updating that attribute breaks callback registration.
		/// </summary>
		static Delegate GetGetDefaultPointStyleHandler ()
		{
			if (cb_getDefaultPointStyle == null)
				cb_getDefaultPointStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultPointStyle);
			return cb_getDefaultPointStyle;
		}

		/// <summary>
		/// Callback for a managed override of DefaultPointStyle. It resolves the peer without
		/// taking ownership of the JNI argument and returns a new local reference to the style.
		/// </summary>
		static IntPtr n_GetDefaultPointStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DefaultPointStyle);
		}
#pragma warning restore 0169

		static IntPtr id_getDefaultPointStyle;
		/// <summary>
		/// Returns Layer's default point style as GeoJsonPointStyle, with the same cached-ID and
		/// GetType() versus ThresholdType dispatch as the other getters.
		/// </summary>
		public virtual unsafe global::Android.Gms.Data.GeoJson.GeoJsonPointStyle DefaultPointStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Layer']/method[@name='getDefaultPointStyle' and count(parameter)=0]"
			[Register ("getDefaultPointStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPointStyle;", "GetGetDefaultPointStyleHandler")]
			get {
				if (id_getDefaultPointStyle == IntPtr.Zero)
					id_getDefaultPointStyle = JNIEnv.GetMethodID (class_ref, "getDefaultPointStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPointStyle;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Data.GeoJson.GeoJsonPointStyle> (JNIEnv.CallObjectMethod  (Handle, id_getDefaultPointStyle), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Data.GeoJson.GeoJsonPointStyle> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultPointStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPointStyle;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDefaultPolygonStyle;
#pragma warning disable 0169
		static Delegate GetGetDefaultPolygonStyleHandler ()
		{
			if (cb_getDefaultPolygonStyle == null)
				cb_getDefaultPolygonStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultPolygonStyle);
			return cb_getDefaultPolygonStyle;
		}

		static IntPtr n_GetDefaultPolygonStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DefaultPolygonStyle);
		}
#pragma warning restore 0169

		static IntPtr id_getDefaultPolygonStyle;
		/// <summary>
		/// Polygon counterpart of the style getters. The JNI signature string must match the Java
		/// return type exactly, or the method lookup fails.
		/// </summary>
		public virtual unsafe global::Android.Gms.Data.GeoJson.GeoJsonPolygonStyle DefaultPolygonStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Layer']/method[@name='getDefaultPolygonStyle' and count(parameter)=0]"
			[Register ("getDefaultPolygonStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPolygonStyle;", "GetGetDefaultPolygonStyleHandler")]
			get {
				if (id_getDefaultPolygonStyle == IntPtr.Zero)
					id_getDefaultPolygonStyle = JNIEnv.GetMethodID (class_ref, "getDefaultPolygonStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPolygonStyle;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Data.GeoJson.GeoJsonPolygonStyle> (JNIEnv.CallObjectMethod  (Handle, id_getDefaultPolygonStyle), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Data.GeoJson.GeoJsonPolygonStyle> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultPolygonStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPolygonStyle;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getFeatures;
#pragma warning disable 0169
		static Delegate GetGetFeaturesHandler ()
		{
			if (cb_getFeatures == null)
				cb_getFeatures = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFeatures);
			return cb_getFeatures;
		}

		/// <summary>
		/// Invoked by Java when getFeatures is called on the Java object of a managed subclass. The
		/// managed Features result goes back as a local reference.
		/// </summary>
		static IntPtr n_GetFeatures (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Features);
		}
#pragma warning restore 0169

		static IntPtr id_getFeatures;
		/// <summary>
		/// getFeatures returns a Java Iterable, wrapped here as IIterable without converting its
		/// elements.
		/// </summary>
		public virtual unsafe global::Java.Lang.IIterable Features {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Layer']/method[@name='getFeatures' and count(parameter)=0]"
			[Register ("getFeatures", "()Ljava/lang/Iterable;", "GetGetFeaturesHandler")]
			get {
				if (id_getFeatures == IntPtr.Zero)
					id_getFeatures = JNIEnv.GetMethodID (class_ref, "getFeatures", "()Ljava/lang/Iterable;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (JNIEnv.CallObjectMethod  (Handle, id_getFeatures), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFeatures", "()Ljava/lang/Iterable;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getGroundOverlays;
#pragma warning disable 0169
		static Delegate GetGetGroundOverlaysHandler ()
		{
			if (cb_getGroundOverlays == null)
				cb_getGroundOverlays = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGroundOverlays);
			return cb_getGroundOverlays;
		}

		static IntPtr n_GetGroundOverlays (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GroundOverlays);
		}
#pragma warning restore 0169

		static IntPtr id_getGroundOverlays;
		/// <summary>
		/// Same pattern for ground overlays: both branches wrap the Java Iterable result with
		/// TransferLocalRef.
		/// </summary>
		public virtual unsafe global::Java.Lang.IIterable GroundOverlays {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Layer']/method[@name='getGroundOverlays' and count(parameter)=0]"
			[Register ("getGroundOverlays", "()Ljava/lang/Iterable;", "GetGetGroundOverlaysHandler")]
			get {
				if (id_getGroundOverlays == IntPtr.Zero)
					id_getGroundOverlays = JNIEnv.GetMethodID (class_ref, "getGroundOverlays", "()Ljava/lang/Iterable;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (JNIEnv.CallObjectMethod  (Handle, id_getGroundOverlays), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGroundOverlays", "()Ljava/lang/Iterable;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_hasContainers;
#pragma warning disable 0169
		static Delegate GetHasContainersHandler ()
		{
			if (cb_hasContainers == null)
				cb_hasContainers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasContainers);
			return cb_hasContainers;
		}

		/// <summary>
		/// Boolean callbacks return the managed bool directly, because a primitive result needs no
		/// JNI handle conversion.
		/// </summary>
		static bool n_HasContainers (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasContainers;
		}
#pragma warning restore 0169

		static IntPtr id_hasContainers;
		/// <summary>
		/// Uses CallBooleanMethod or its non-virtual form, so no wrapper object is created for the
		/// result.
		/// </summary>
		public virtual unsafe bool HasContainers {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Layer']/method[@name='hasContainers' and count(parameter)=0]"
			[Register ("hasContainers", "()Z", "GetHasContainersHandler")]
			get {
				if (id_hasContainers == IntPtr.Zero)
					id_hasContainers = JNIEnv.GetMethodID (class_ref, "hasContainers", "()Z");
				// Example: a subclass override of HasContainers that returns base.HasContainers
				// reaches this line with GetType() not equal to Layer, so Java's own hasContainers
				// answers rather than the override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_hasContainers);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasContainers", "()Z"));
			}
		}

		static Delegate cb_hasFeatures;
#pragma warning disable 0169
		static Delegate GetHasFeaturesHandler ()
		{
			if (cb_hasFeatures == null)
				cb_hasFeatures = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasFeatures);
			return cb_hasFeatures;
		}

		static bool n_HasFeatures (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the protected HasFeatures property is allowed here because this static
			// callback is declared inside Layer.
			return __this.HasFeatures;
		}
#pragma warning restore 0169

		static IntPtr id_hasFeatures;
		/// <summary>
		/// Protected, unlike HasContainers, so only Layer and its subclasses can read it from
		/// managed code. Java still reaches overrides through n_HasFeatures.
		/// </summary>
		protected virtual unsafe bool HasFeatures {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Layer']/method[@name='hasFeatures' and count(parameter)=0]"
			[Register ("hasFeatures", "()Z", "GetHasFeaturesHandler")]
			get {
				if (id_hasFeatures == IntPtr.Zero)
					id_hasFeatures = JNIEnv.GetMethodID (class_ref, "hasFeatures", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_hasFeatures);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasFeatures", "()Z"));
			}
		}

		static Delegate cb_isLayerOnMap;
#pragma warning disable 0169
		static Delegate GetIsLayerOnMapHandler ()
		{
			if (cb_isLayerOnMap == null)
				cb_isLayerOnMap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLayerOnMap);
			return cb_isLayerOnMap;
		}

		static bool n_IsLayerOnMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsLayerOnMap;
		}
#pragma warning restore 0169

		static IntPtr id_isLayerOnMap;
		/// <summary>
		/// Reads the Java isLayerOnMap boolean. A subclass override is reached from Java through
		/// n_IsLayerOnMap.
		/// </summary>
		public virtual unsafe bool IsLayerOnMap {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Layer']/method[@name='isLayerOnMap' and count(parameter)=0]"
			[Register ("isLayerOnMap", "()Z", "GetIsLayerOnMapHandler")]
			get {
				if (id_isLayerOnMap == IntPtr.Zero)
					id_isLayerOnMap = JNIEnv.GetMethodID (class_ref, "isLayerOnMap", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isLayerOnMap);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isLayerOnMap", "()Z"));
			}
		}

		static Delegate cb_getMap;
#pragma warning disable 0169
		static Delegate GetGetMapHandler ()
		{
			if (cb_getMap == null)
				cb_getMap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMap);
			return cb_getMap;
		}

		/// <summary>
		/// Returns the Map value of an overriding subclass to Java as a local reference.
		/// </summary>
		static IntPtr n_GetMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Map);
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter of Map each have their own delegate, handler and method ID, since
		/// Java sees them as the separate methods getMap and setMap.
		/// </summary>
		static Delegate cb_setMap_Lcom_google_android_gms_maps_GoogleMap_;
#pragma warning disable 0169
		static Delegate GetSetMap_Lcom_google_android_gms_maps_GoogleMap_Handler ()
		{
			if (cb_setMap_Lcom_google_android_gms_maps_GoogleMap_ == null)
				cb_setMap_Lcom_google_android_gms_maps_GoogleMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMap_Lcom_google_android_gms_maps_GoogleMap_);
			return cb_setMap_Lcom_google_android_gms_maps_GoogleMap_;
		}

		/// <summary>
		/// Both the layer handle and the incoming GoogleMap handle are owned by JNI, so both are
		/// wrapped with DoNotTransfer before the managed setter runs.
		/// </summary>
		static void n_SetMap_Lcom_google_android_gms_maps_GoogleMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_map)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.GoogleMap map = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap> (native_map, JniHandleOwnership.DoNotTransfer);
			// Assigning the property calls the virtual managed setter, which runs a subclass
			// override when one exists.
			__this.Map = map;
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate caches for the getMap and setMap method IDs. Each is filled on the first use of
		/// its accessor.
		/// </summary>
		static IntPtr id_getMap;
		static IntPtr id_setMap_Lcom_google_android_gms_maps_GoogleMap_;
		public virtual unsafe global::Android.Gms.Maps.GoogleMap Map {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Layer']/method[@name='getMap' and count(parameter)=0]"
			[Register ("getMap", "()Lcom/google/android/gms/maps/GoogleMap;", "GetGetMapHandler")]
			get {
				if (id_getMap == IntPtr.Zero)
					id_getMap = JNIEnv.GetMethodID (class_ref, "getMap", "()Lcom/google/android/gms/maps/GoogleMap;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap> (JNIEnv.CallObjectMethod  (Handle, id_getMap), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMap", "()Lcom/google/android/gms/maps/GoogleMap;")), JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Layer']/method[@name='setMap' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.GoogleMap']]"
			[Register ("setMap", "(Lcom/google/android/gms/maps/GoogleMap;)V", "GetSetMap_Lcom_google_android_gms_maps_GoogleMap_Handler")]
			set {
				if (id_setMap_Lcom_google_android_gms_maps_GoogleMap_ == IntPtr.Zero)
					id_setMap_Lcom_google_android_gms_maps_GoogleMap_ = JNIEnv.GetMethodID (class_ref, "setMap", "(Lcom/google/android/gms/maps/GoogleMap;)V");
				// The one-element argument array lives on the stack and is valid only for this
				// call. The JValue holds the map's JNI handle, so value must stay undisposed until
				// the call returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The non-virtual branch for subclasses passes the same stack argument array to
				// Layer's Java setMap.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setMap_Lcom_google_android_gms_maps_GoogleMap_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMap", "(Lcom/google/android/gms/maps/GoogleMap;)V"), __args);
			}
		}

		static Delegate cb_addFeature_Lcom_google_maps_android_data_Feature_;
#pragma warning disable 0169
		static Delegate GetAddFeature_Lcom_google_maps_android_data_Feature_Handler ()
		{
			if (cb_addFeature_Lcom_google_maps_android_data_Feature_ == null)
				cb_addFeature_Lcom_google_maps_android_data_Feature_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddFeature_Lcom_google_maps_android_data_Feature_);
			return cb_addFeature_Lcom_google_maps_android_data_Feature_;
		}

		/// <summary>
		/// Lets Java call into a managed override of the protected AddFeature, wrapping the Feature
		/// handle without taking ownership.
		/// </summary>
		static void n_AddFeature_Lcom_google_maps_android_data_Feature_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feature)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Data.Feature feature = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Feature> (native_feature, JniHandleOwnership.DoNotTransfer);
			__this.AddFeature (feature);
		}
#pragma warning restore 0169

		static IntPtr id_addFeature_Lcom_google_maps_android_data_Feature_;
		/// <summary>
		/// Passes the Feature to Java addFeature in a stack-allocated JValue. The method is
		/// protected, so only Layer and its subclasses can call it from managed code.
		/// </summary>
		[Register ("addFeature", "(Lcom/google/maps/android/data/Feature;)V", "GetAddFeature_Lcom_google_maps_android_data_Feature_Handler")]
		protected virtual unsafe void AddFeature (global::Android.Gms.Data.Feature feature)
		{
			if (id_addFeature_Lcom_google_maps_android_data_Feature_ == IntPtr.Zero)
				id_addFeature_Lcom_google_maps_android_data_Feature_ = JNIEnv.GetMethodID (class_ref, "addFeature", "(Lcom/google/maps/android/data/Feature;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (feature);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_addFeature_Lcom_google_maps_android_data_Feature_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addFeature", "(Lcom/google/maps/android/data/Feature;)V"), __args);
		}

		static Delegate cb_addGeoJsonToMap;
#pragma warning disable 0169
		static Delegate GetAddGeoJsonToMapHandler ()
		{
			if (cb_addGeoJsonToMap == null)
				cb_addGeoJsonToMap = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AddGeoJsonToMap);
			return cb_addGeoJsonToMap;
		}

		static void n_AddGeoJsonToMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AddGeoJsonToMap ();
		}
#pragma warning restore 0169

		static IntPtr id_addGeoJsonToMap;
		/// <summary>
		/// AddGeoJsonToMap and AddKMLToMap take no arguments, so no JValue array is built and the
		/// call gets only the handle and method ID.
		/// </summary>
		[Register ("addGeoJsonToMap", "()V", "GetAddGeoJsonToMapHandler")]
		protected virtual unsafe void AddGeoJsonToMap ()
		{
			if (id_addGeoJsonToMap == IntPtr.Zero)
				id_addGeoJsonToMap = JNIEnv.GetMethodID (class_ref, "addGeoJsonToMap", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_addGeoJsonToMap);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addGeoJsonToMap", "()V"));
		}

		static Delegate cb_addKMLToMap;
#pragma warning disable 0169
		static Delegate GetAddKMLToMapHandler ()
		{
			if (cb_addKMLToMap == null)
				cb_addKMLToMap = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AddKMLToMap);
			return cb_addKMLToMap;
		}

		static void n_AddKMLToMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AddKMLToMap ();
		}
#pragma warning restore 0169

		static IntPtr id_addKMLToMap;
		/// <summary>
		/// Same no-argument protected pattern as AddGeoJsonToMap, targeting Java addKMLToMap.
		/// </summary>
		[Register ("addKMLToMap", "()V", "GetAddKMLToMapHandler")]
		protected virtual unsafe void AddKMLToMap ()
		{
			if (id_addKMLToMap == IntPtr.Zero)
				id_addKMLToMap = JNIEnv.GetMethodID (class_ref, "addKMLToMap", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_addKMLToMap);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addKMLToMap", "()V"));
		}

		static Delegate cb_getContainerFeature_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetGetContainerFeature_Ljava_lang_Object_Handler ()
		{
			if (cb_getContainerFeature_Ljava_lang_Object_ == null)
				cb_getContainerFeature_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetContainerFeature_Ljava_lang_Object_);
			return cb_getContainerFeature_Ljava_lang_Object_;
		}

		/// <summary>
		/// The map object argument arrives as a JNI handle and is wrapped as a plain
		/// Java.Lang.Object. The Feature returned by the managed method is converted back with
		/// ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetContainerFeature_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapObject)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object mapObject = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_mapObject, JniHandleOwnership.DoNotTransfer);
			// The result is converted before returning, because a local reference handed back to
			// JNI is released by the JVM once the native call ends.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetContainerFeature (mapObject));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getContainerFeature_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Layer']/method[@name='getContainerFeature' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("getContainerFeature", "(Ljava/lang/Object;)Lcom/google/maps/android/data/Feature;", "GetGetContainerFeature_Ljava_lang_Object_Handler")]
		public virtual unsafe global::Android.Gms.Data.Feature GetContainerFeature (global::Java.Lang.Object mapObject)
		{
			if (id_getContainerFeature_Ljava_lang_Object_ == IntPtr.Zero)
				id_getContainerFeature_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "getContainerFeature", "(Ljava/lang/Object;)Lcom/google/maps/android/data/Feature;");
			// mapObject is passed as java.lang.Object, so any Java object wrapper fits the
			// signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (mapObject);
			// Both branches set __ret by wrapping the returned Feature with TransferLocalRef, so
			// the wrapper owns that local reference.
			global::Android.Gms.Data.Feature __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Feature> (JNIEnv.CallObjectMethod  (Handle, id_getContainerFeature_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Feature> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContainerFeature", "(Ljava/lang/Object;)Lcom/google/maps/android/data/Feature;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_getFeature_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetGetFeature_Ljava_lang_Object_Handler ()
		{
			if (cb_getFeature_Ljava_lang_Object_ == null)
				cb_getFeature_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetFeature_Ljava_lang_Object_);
			return cb_getFeature_Ljava_lang_Object_;
		}

		static IntPtr n_GetFeature_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapObject)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object mapObject = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_mapObject, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetFeature (mapObject));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getFeature_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Layer']/method[@name='getFeature' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("getFeature", "(Ljava/lang/Object;)Lcom/google/maps/android/data/Feature;", "GetGetFeature_Ljava_lang_Object_Handler")]
		public virtual unsafe global::Android.Gms.Data.Feature GetFeature (global::Java.Lang.Object mapObject)
		{
			// GetFeature mirrors GetContainerFeature in every step and reaches Java getFeature
			// instead.
			if (id_getFeature_Ljava_lang_Object_ == IntPtr.Zero)
				id_getFeature_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "getFeature", "(Ljava/lang/Object;)Lcom/google/maps/android/data/Feature;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (mapObject);
			global::Android.Gms.Data.Feature __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Feature> (JNIEnv.CallObjectMethod  (Handle, id_getFeature_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Feature> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFeature", "(Ljava/lang/Object;)Lcom/google/maps/android/data/Feature;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_removeFeature_Lcom_google_maps_android_data_Feature_;
#pragma warning disable 0169
		static Delegate GetRemoveFeature_Lcom_google_maps_android_data_Feature_Handler ()
		{
			if (cb_removeFeature_Lcom_google_maps_android_data_Feature_ == null)
				cb_removeFeature_Lcom_google_maps_android_data_Feature_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveFeature_Lcom_google_maps_android_data_Feature_);
			return cb_removeFeature_Lcom_google_maps_android_data_Feature_;
		}

		static void n_RemoveFeature_Lcom_google_maps_android_data_Feature_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feature)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Data.Feature feature = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Feature> (native_feature, JniHandleOwnership.DoNotTransfer);
			__this.RemoveFeature (feature);
		}
#pragma warning restore 0169

		static IntPtr id_removeFeature_Lcom_google_maps_android_data_Feature_;
		/// <summary>
		/// Protected counterpart of AddFeature that hands the Feature to Java removeFeature.
		/// </summary>
		[Register ("removeFeature", "(Lcom/google/maps/android/data/Feature;)V", "GetRemoveFeature_Lcom_google_maps_android_data_Feature_Handler")]
		protected virtual unsafe void RemoveFeature (global::Android.Gms.Data.Feature feature)
		{
			if (id_removeFeature_Lcom_google_maps_android_data_Feature_ == IntPtr.Zero)
				id_removeFeature_Lcom_google_maps_android_data_Feature_ = JNIEnv.GetMethodID (class_ref, "removeFeature", "(Lcom/google/maps/android/data/Feature;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (feature);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_removeFeature_Lcom_google_maps_android_data_Feature_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeFeature", "(Lcom/google/maps/android/data/Feature;)V"), __args);
		}

		static Delegate cb_removeLayerFromMap;
#pragma warning disable 0169
		static Delegate GetRemoveLayerFromMapHandler ()
		{
			if (cb_removeLayerFromMap == null)
				cb_removeLayerFromMap = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveLayerFromMap);
			return cb_removeLayerFromMap;
		}

		static void n_RemoveLayerFromMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveLayerFromMap ();
		}
#pragma warning restore 0169

		static IntPtr id_removeLayerFromMap;
		/// <summary>
		/// A public call with no arguments to Java removeLayerFromMap. Outside callers can use it,
		/// while addGeoJsonToMap and addKMLToMap stay protected. Subclass overrides are reached
		/// from Java through n_RemoveLayerFromMap.
		/// </summary>
		[Register ("removeLayerFromMap", "()V", "GetRemoveLayerFromMapHandler")]
		public virtual unsafe void RemoveLayerFromMap ()
		{
			if (id_removeLayerFromMap == IntPtr.Zero)
				id_removeLayerFromMap = JNIEnv.GetMethodID (class_ref, "removeLayerFromMap", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_removeLayerFromMap);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeLayerFromMap", "()V"));
		}

		static Delegate cb_setOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_;
#pragma warning disable 0169
		static Delegate GetSetOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_Handler ()
		{
			if (cb_setOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_ == null)
				cb_setOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_);
			return cb_setOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_;
		}

		/// <summary>
		/// A listener handle from Java is wrapped as IOnFeatureClickListener. When no managed peer
		/// exists, the interface's Register attribute names IOnFeatureClickListenerInvoker as the
		/// wrapper type to build.
		/// </summary>
		static void n_SetOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Data.Layer.IOnFeatureClickListener listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer.IOnFeatureClickListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnFeatureClickListener (listener);
		}
#pragma warning restore 0169

		static IntPtr id_setOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Layer']/method[@name='setOnFeatureClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.data.Layer.OnFeatureClickListener']]"
		[Register ("setOnFeatureClickListener", "(Lcom/google/maps/android/data/Layer$OnFeatureClickListener;)V", "GetSetOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_Handler")]
		public virtual unsafe void SetOnFeatureClickListener (global::Android.Gms.Data.Layer.IOnFeatureClickListener listener)
		{
			// The listener's Java handle travels in a one-element stack JValue array, as with the
			// other single-argument calls.
			if (id_setOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_ == IntPtr.Zero)
				id_setOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnFeatureClickListener", "(Lcom/google/maps/android/data/Layer$OnFeatureClickListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			// Example: adding the first FeatureClick handler calls this with an implementor, whose
			// JValue carries that implementor's Java handle. Removing the last handler calls it
			// with null.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnFeatureClickListener", "(Lcom/google/maps/android/data/Layer$OnFeatureClickListener;)V"), __args);
		}

		static Delegate cb_storeRenderer_Lcom_google_maps_android_data_Renderer_;
#pragma warning disable 0169
		static Delegate GetStoreRenderer_Lcom_google_maps_android_data_Renderer_Handler ()
		{
			if (cb_storeRenderer_Lcom_google_maps_android_data_Renderer_ == null)
				cb_storeRenderer_Lcom_google_maps_android_data_Renderer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StoreRenderer_Lcom_google_maps_android_data_Renderer_);
			return cb_storeRenderer_Lcom_google_maps_android_data_Renderer_;
		}

		static void n_StoreRenderer_Lcom_google_maps_android_data_Renderer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renderer)
		{
			global::Android.Gms.Data.Layer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Data.Renderer renderer = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Renderer> (native_renderer, JniHandleOwnership.DoNotTransfer);
			__this.StoreRenderer (renderer);
		}
#pragma warning restore 0169

		static IntPtr id_storeRenderer_Lcom_google_maps_android_data_Renderer_;
		/// <summary>
		/// Protected. It gives Java storeRenderer a Renderer through the same single-argument
		/// JValue pattern as AddFeature.
		/// </summary>
		[Register ("storeRenderer", "(Lcom/google/maps/android/data/Renderer;)V", "GetStoreRenderer_Lcom_google_maps_android_data_Renderer_Handler")]
		protected virtual unsafe void StoreRenderer (global::Android.Gms.Data.Renderer renderer)
		{
			if (id_storeRenderer_Lcom_google_maps_android_data_Renderer_ == IntPtr.Zero)
				id_storeRenderer_Lcom_google_maps_android_data_Renderer_ = JNIEnv.GetMethodID (class_ref, "storeRenderer", "(Lcom/google/maps/android/data/Renderer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (renderer);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_storeRenderer_Lcom_google_maps_android_data_Renderer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "storeRenderer", "(Lcom/google/maps/android/data/Renderer;)V"), __args);
		}

		/// <summary>
		/// Weak link to the listener implementor, shared by the FeatureClick add and remove
		/// accessors through EventHelper, so this Layer does not itself keep the implementor alive.
		/// </summary>
		WeakReference weak_implementor_SetOnFeatureClickListener;

		/// <summary>
		/// Wraps a Java object that implements Layer$OnFeatureClickListener so managed code can
		/// call onFeatureClick on it. DoNotGenerateAcw means no Java class is produced for this
		/// type.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/maps/android/data/Layer$OnFeatureClickListener", DoNotGenerateAcw=true)]
		internal class IOnFeatureClickListenerInvoker : global::Java.Lang.Object, IOnFeatureClickListener {

			/// <summary>
			/// Interface class used by Validate, resolved once when the type initializes.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/maps/android/data/Layer$OnFeatureClickListener");

			/// <summary>
			/// Returns the instance class_ref, which is the concrete Java class of the wrapped
			/// object rather than the interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnFeatureClickListenerInvoker); }
			}

			/// <summary>
			/// Global reference to the wrapped object's class, created in the constructor and
			/// deleted in Dispose. It must be global because a local reference stops being valid
			/// once the constructor's native frame ends.
			/// </summary>
			IntPtr class_ref;

			public static IOnFeatureClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnFeatureClickListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor stores the handle. An object that is not an
			/// OnFeatureClickListener is rejected with an InvalidCastException naming both types.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Example: a handle to a plain java.lang.Object fails IsInstanceOf and throws,
				// with that object's class name in the message.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (String.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.google.maps.android.data.Layer.OnFeatureClickListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the class global reference and zeroes the field, so a repeated Dispose skips
			/// the delete. Base cleanup runs last.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnFeatureClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
					// GetObjectClass returns a local reference. It is promoted to a global one for
					// class_ref and then freed, so local references do not accumulate.
					IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
					this.class_ref = JNIEnv.NewGlobalRef (local_ref);
					JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onFeatureClick_Lcom_google_maps_android_data_Feature_;
#pragma warning disable 0169
			static Delegate GetOnFeatureClick_Lcom_google_maps_android_data_Feature_Handler ()
			{
				// Created on first request and kept in the static field, shared by every managed
				// implementation of the interface.
				if (cb_onFeatureClick_Lcom_google_maps_android_data_Feature_ == null)
					cb_onFeatureClick_Lcom_google_maps_android_data_Feature_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFeatureClick_Lcom_google_maps_android_data_Feature_);
				return cb_onFeatureClick_Lcom_google_maps_android_data_Feature_;
			}

			/// <summary>
			/// Java calls this when onFeatureClick runs on the Java side of a managed listener
			/// implementation. It resolves that implementation and forwards the wrapped Feature
			/// argument.
			/// </summary>
			static void n_OnFeatureClick_Lcom_google_maps_android_data_Feature_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// The peer is resolved as the interface, so any managed class implementing
				// IOnFeatureClickListener, the implementor included, can be the target.
				global::Android.Gms.Data.Layer.IOnFeatureClickListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Layer.IOnFeatureClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Gms.Data.Feature p0 = global::Java.Lang.Object.GetObject<global::Android.Gms.Data.Feature> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnFeatureClick (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// An instance field rather than a static one, because the ID is looked up on this
			/// object's own class_ref, which can differ between wrapped objects.
			/// </summary>
			IntPtr id_onFeatureClick_Lcom_google_maps_android_data_Feature_;
			public unsafe void OnFeatureClick (global::Android.Gms.Data.Feature p0)
			{
				if (id_onFeatureClick_Lcom_google_maps_android_data_Feature_ == IntPtr.Zero)
					id_onFeatureClick_Lcom_google_maps_android_data_Feature_ = JNIEnv.GetMethodID (class_ref, "onFeatureClick", "(Lcom/google/maps/android/data/Feature;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Always a virtual call, because the target is a Java implementation of the
				// interface with no managed override to guard against.
				JNIEnv.CallVoidMethod (Handle, id_onFeatureClick_Lcom_google_maps_android_data_Feature_, __args);
			}
		}

		/// <summary>
		/// Java-visible listener whose Java class, named in its Register attribute, forwards
		/// onFeatureClick to this managed object. FeatureClick creates it with the Layer as sender
		/// and attaches handlers to its Handler field.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/google/maps/android/data/Layer_OnFeatureClickListenerImplementor")]
		internal sealed class IOnFeatureClickListenerImplementor : global::Java.Lang.Object, IJavaObject, IOnFeatureClickListener {
			/// <summary>
			/// The Layer passed at construction, reported as sender to every handler.
			/// </summary>
			object sender;

			public IOnFeatureClickListenerImplementor (object sender) : base (
				JNIEnv.StartCreateInstance ("mono/com/google/maps/android/data/Layer_OnFeatureClickListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				// The Java constructor runs only after the base wrapper has taken ownership of the
				// local reference from StartCreateInstance.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0649
			/// <summary>
			/// Multicast delegate that FeatureClick adds to and removes from. It becomes null once
			/// the last handler is removed, which is what __IsEmpty checks.
			/// </summary>
			public EventHandler<global::Android.Gms.Data.Layer.FeatureClickEventArgs> Handler;
#pragma warning restore 0649

			public void OnFeatureClick (global::Android.Gms.Data.Feature p0)
			{
				// Each click builds a new FeatureClickEventArgs for the clicked Feature. With no
				// handlers attached, the null-conditional call does nothing.
				Handler?.Invoke (sender, new  global::Android.Gms.Data.Layer.FeatureClickEventArgs (p0));
			}

			/// <summary>
			/// Passed to EventHelper.RemoveEventHandler, so removing the final handler clears the
			/// Java listener.
			/// </summary>
			internal static bool __IsEmpty (IOnFeatureClickListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		[global::Android.Runtime.Register ("com/google/maps/android/data/Layer$OnFeatureClickListener", "", "Android.Gms.Data.Layer/IOnFeatureClickListenerInvoker")]
		public partial interface IOnFeatureClickListener : IJavaObject, IDisposable {
			/// <summary>
			/// The handler string after the colon points at IOnFeatureClickListenerInvoker's
			/// GetOnFeatureClick handler. A managed implementation of this interface therefore
			/// receives Java onFeatureClick calls through n_OnFeatureClick.
			/// </summary>
			[Register ("onFeatureClick", "(Lcom/google/maps/android/data/Feature;)V", "GetOnFeatureClick_Lcom_google_maps_android_data_Feature_Handler:Android.Gms.Data.Layer/IOnFeatureClickListenerInvoker, RenroDor.Android.Maps.Utils")]
			void OnFeatureClick (global::Android.Gms.Data.Feature p0);
		}
	}
}
