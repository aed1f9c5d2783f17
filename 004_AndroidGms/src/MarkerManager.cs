/*
 * Lets C# code drive the Java class com/google/maps/android/MarkerManager and its nested
 * Collection class through JNI, and lets Java call back into C# subclasses that override their
 * methods. Each bound Java method has a public virtual C# method that caches a JNI method id,
 * packs arguments into a stack-allocated JValue array and calls Java on the wrapped handle. Each
 * also has a static n_ callback and a handler getter, named in its Register attribute, which route
 * calls from the Java peer of a C# subclass back to the C# override. Every forwarding method
 * compares the runtime type with ThresholdType to choose a virtual or a nonvirtual Java call. The
 * only shared state is static caches (class handle, method ids, callback delegates), each filled
 * on first use. A MarkerManager is built from a GoogleMap, and Collections are built from a
 * MarkerManager or returned by its NewCollection and GetCollection calls.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Views;

namespace Android.Gms
{
	/// <summary>
	/// Ties this type to the Java class named in the attribute. DoNotGenerateAcw tells the build
	/// not to emit a Java peer for this exact type, since the Java class already has one. Because
	/// it implements the four GoogleMap listener and adapter interfaces, an instance can be passed
	/// anywhere one of those interfaces is expected. Their members are the virtual methods below,
	/// which forward to Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/maps/android/MarkerManager", DoNotGenerateAcw = true)]
	public class MarkerManager : global::Java.Lang.Object, global::Android.Gms.Maps.GoogleMap.IInfoWindowAdapter, global::Android.Gms.Maps.GoogleMap.IOnInfoWindowClickListener, global::Android.Gms.Maps.GoogleMap.IOnMarkerClickListener, global::Android.Gms.Maps.GoogleMap.IOnMarkerDragListener
	{

                /// <summary>
                /// JNI class handle cache. It starts as IntPtr.Zero and is filled the first time
                /// class_ref is read. The new modifier hides the member inherited from
                /// Java.Lang.Object so that this type keeps its own cache.
                /// </summary>
                internal static new IntPtr java_class_handle;
                /// <summary>
                /// Each read goes through JNIEnv.FindClass with the cache passed by ref. The Java
                /// class is looked up only while the cache is still zero; after that the stored
                /// handle comes back. Every constructor and method id lookup in MarkerManager uses
                /// this reference.
                /// </summary>
                internal static new IntPtr class_ref {
                get {
                        return JNIEnv.FindClass ("com/google/maps/android/MarkerManager", ref java_class_handle);
                }
                }

                /// <summary>
                /// ThresholdClass and ThresholdType together pick the dispatch in every forwarding
                /// method. When the instance is exactly a MarkerManager, the Java method is called
                /// virtually. Otherwise it is called nonvirtually on this Java class, so a C#
                /// override that calls base reaches the Java implementation instead of looping back
                /// into itself through the Java peer.
                /// </summary>
                protected override IntPtr ThresholdClass {
                get { return class_ref; }
                }

                /// <summary>
                /// Compared with GetType() in each wrapper. For a C# subclass such as class
                /// MyManager : MarkerManager, GetType() is MyManager, so the comparison fails and
                /// the nonvirtual branch is taken.
                /// </summary>
                protected override global::System.Type ThresholdType {
                get { return typeof (MarkerManager); }
                }

	/// <summary>
	/// Used by the runtime to wrap a Java instance that already exists, such as one returned from a
	/// Java call or received in an n_ callback. The transfer value says whether the wrapper takes
	/// over the given JNI reference or leaves it to the caller.
	/// </summary>
	protected MarkerManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Cached JNI id of the Java constructor that takes a GoogleMap. It stays zero until the first
	/// construction of an exact MarkerManager; subclass construction does not fill it.
	/// </summary>
	static IntPtr id_ctor_Lcom_google_android_gms_maps_GoogleMap_;

	[global::Android.Runtime.Register (".ctor", "(Lcom/google/android/gms/maps/GoogleMap;)V", "")]

	public unsafe MarkerManager (global::Android.Gms.Maps.GoogleMap map) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle here means a Java object is already attached to this wrapper. In that
		// case the constructor returns without creating a second Java object.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
		    return;

		// The JNI descriptor of a constructor taking one GoogleMap: the argument type in
		// parentheses, then V for the void return.
		const string __id = "(Lcom/google/android/gms/maps/GoogleMap;)V";
		// stackalloc places the one-slot argument block on the stack, where it lives until the
		// constructor returns. This is why the constructor is marked unsafe.
		JValue* __args = stackalloc JValue [1];
		// Stores the Java handle of map as the single constructor argument.
		__args [0] = new JValue (map);

		// Subclass path. For MyManager, the Java object is created from the Java class registered
		// for MyManager, not from class_ref, using the same descriptor and arguments. This way the
		// Java side carries the subclass's overrides.
		if (GetType () != typeof (MarkerManager)) {
		    // SetHandle takes ownership of the local reference returned by StartCreateInstance
		    // (TransferLocalRef), so no DeleteLocalRef is needed for it here.
		    SetHandle (JNIEnv.StartCreateInstance (GetType (), __id, __args), JniHandleOwnership.TransferLocalRef);
		    // Creation is split into two steps. SetHandle attaches this managed object to the new
		    // handle between StartCreateInstance and FinishCreateInstance, which completes
		    // construction with the same descriptor and arguments.
		    JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, __id, __args);
		    // Returning here keeps the exact-type path below from creating a second Java object
		    // for a subclass.
		    return;
		}

		// Looked up once per process. Later MarkerManager constructions reuse the stored id.
		if (id_ctor_Lcom_google_android_gms_maps_GoogleMap_ == IntPtr.Zero)
		    id_ctor_Lcom_google_android_gms_maps_GoogleMap_ = JNIEnv.GetMethodID (class_ref, "<init>", __id);
		// Exact-type path. It uses the same two-step creation as above, but against class_ref with
		// the cached constructor id instead of a descriptor string.
		SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_google_android_gms_maps_GoogleMap_, __args), JniHandleOwnership.TransferLocalRef);
		JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Lcom_google_android_gms_maps_GoogleMap_, __args);
		// Keeps map reachable until the Java constructor has returned. Its handle was copied into
		// __args, and without KeepAlive the collector could reclaim the wrapper after that copy,
		// while Java still needs the argument.
		GC.KeepAlive (map);
	}

	/// <summary>
	/// Delegate handed to JNI for the getCollection callback. It is created on first request and
	/// reused after that.
	/// </summary>
	static Delegate cb_getCollection_Ljava_lang_String_;

	/// <summary>
	/// Named as the connector in GetCollection's Register attribute. The runtime calls it when it
	/// binds the Java peer of a subclass that overrides GetCollection.
	/// </summary>
	static Delegate GetGetCollection_Ljava_lang_String_Handler ()
	{
		// JNINativeWrapper.CreateDelegate wraps n_GetCollection_Ljava_lang_String_ in the
		// runtime's wrapper for JNI entry points. The Func shape matches the callback:
		// environment, this reference and string reference in, object reference out.
		if (cb_getCollection_Ljava_lang_String_ == null)
		    cb_getCollection_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCollection_Ljava_lang_String_);
		return cb_getCollection_Ljava_lang_String_;
	}

	/// <summary>
	/// Entry point from Java. native__this and native_id belong to the JNI call, so both are read
	/// with DoNotTransfer and neither is deleted here.
	/// </summary>
	static IntPtr n_GetCollection_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
	{
		// Finds or builds the managed peer for the Java object the call arrived on. The virtual
		// GetCollection call below then runs the subclass override.
		global::Android.Gms.MarkerManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Reads the Java string into a C# string without taking ownership of native_id.
		string id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
		// The managed Collection returned by the override becomes a new local JNI reference. JNI
		// passes that reference to the Java caller when this method returns.
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCollection (id));
		return __ret;
	}

	/// <summary>
	/// Cached id for getCollection(String). It stays zero until the first call that takes the
	/// exact-type branch.
	/// </summary>
	static IntPtr id_getCollection_Ljava_lang_String_;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='MarkerManager']/method[@name='getCollection' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getCollection", "(Ljava/lang/String;)Lcom/google/maps/android/MarkerManager$Collection;", "GetGetCollection_Ljava_lang_String_Handler")]
	public virtual unsafe global::Android.Gms.MarkerManager.Collection GetCollection (string id)
	{
		// The full descriptor is needed because JNI tells methods apart by name and signature.
		// This one takes a java.lang.String and returns a MarkerManager$Collection.
		if (id_getCollection_Ljava_lang_String_ == IntPtr.Zero)
		    id_getCollection_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getCollection", "(Ljava/lang/String;)Lcom/google/maps/android/MarkerManager$Collection;");
		// Creates a Java string from id as a local reference. The finally block deletes it whether
		// the Java call returns or throws.
		IntPtr native_id = JNIEnv.NewString (id);
		// The try spans the argument packing and the call so that native_id is released on every
		// exit path.
		try {
		    JValue* __args = stackalloc JValue [1];
		    __args [0] = new JValue (native_id);
		    global::Android.Gms.MarkerManager.Collection __ret;
		// For an exact MarkerManager, a plain virtual call lets Java pick the implementation. For
		// a subclass, a nonvirtual call reaches MarkerManager's own Java method. That branch looks
		// the method id up on every call and does not read the static cache.
		if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
		    __ret = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager.Collection> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCollection_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
		else
		    __ret = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager.Collection> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCollection", "(Ljava/lang/String;)Lcom/google/maps/android/MarkerManager$Collection;"), __args), JniHandleOwnership.TransferLocalRef);
		    // Returning from inside the try still runs the finally, so the string reference is
		    // freed after __ret has been produced.
		    return __ret;
		} finally {
		    // Frees the Java string once Java has used it. Calls made in a long loop then do not
		    // pile up local references in the current JNI frame.
		    JNIEnv.DeleteLocalRef (native_id);
		}
	}

	/// <summary>
	/// Callback delegate cache for getInfoContents. It is filled by the handler getter below on
	/// first request.
	/// </summary>
	static Delegate cb_getInfoContents_Lcom_google_android_gms_maps_model_Marker_;

	/// <summary>
	/// Connector named in GetInfoContents' Register attribute, used when a subclass overrides that
	/// method.
	/// </summary>
	static Delegate GetGetInfoContents_Lcom_google_android_gms_maps_model_Marker_Handler ()
	{
		if (cb_getInfoContents_Lcom_google_android_gms_maps_model_Marker_ == null)
		    cb_getInfoContents_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetInfoContents_Lcom_google_android_gms_maps_model_Marker_);
		return cb_getInfoContents_Lcom_google_android_gms_maps_model_Marker_;
	}

	/// <summary>
	/// Runs when Java calls getInfoContents on the peer of a C# subclass. It resolves the managed
	/// peer and the Marker wrapper, both without taking ownership.
	/// </summary>
	static IntPtr n_GetInfoContents_Lcom_google_android_gms_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
	{
		global::Android.Gms.MarkerManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Gms.Maps.Model.Marker marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (native_marker, JniHandleOwnership.DoNotTransfer);
		// The View produced by the override goes back to Java as a new local reference. JNI
		// releases that reference once the Java caller is done with the native frame.
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetInfoContents (marker));
		return __ret;
	}

	/// <summary>
	/// Cached id for getInfoContents, filled on the first exact-type call.
	/// </summary>
	static IntPtr id_getInfoContents_Lcom_google_android_gms_maps_model_Marker_;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='MarkerManager']/method[@name='getInfoContents' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Marker']]"
	[global::Android.Runtime.Register ("getInfoContents", "(Lcom/google/android/gms/maps/model/Marker;)Landroid/view/View;", "GetGetInfoContents_Lcom_google_android_gms_maps_model_Marker_Handler")]
	public virtual unsafe global::Android.Views.View GetInfoContents (global::Android.Gms.Maps.Model.Marker marker)
	{
		// The descriptor reads: one com.google.android.gms.maps.model.Marker argument, an
		// android.view.View result.
		if (id_getInfoContents_Lcom_google_android_gms_maps_model_Marker_ == IntPtr.Zero)
		    id_getInfoContents_Lcom_google_android_gms_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "getInfoContents", "(Lcom/google/android/gms/maps/model/Marker;)Landroid/view/View;");
		// One slot, holding the Java handle of marker.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (marker);
		global::Android.Views.View __ret;
		// GetObject with TransferLocalRef takes over the local reference returned by the Java
		// call. The resulting View wrapper owns that reference, and nothing here needs to delete
		// it.
		if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
		    __ret = global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getInfoContents_Lcom_google_android_gms_maps_model_Marker_, __args), JniHandleOwnership.TransferLocalRef);
		else
		    __ret = global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInfoContents", "(Lcom/google/android/gms/maps/model/Marker;)Landroid/view/View;"), __args), JniHandleOwnership.TransferLocalRef);
		// Keeps marker alive past the Java call. After __args was filled, marker has no further
		// managed use that would otherwise keep it reachable.
		GC.KeepAlive (marker);
		return __ret;
	}

	/// <summary>
	/// Callback delegate cache for getInfoWindow.
	/// </summary>
	static Delegate cb_getInfoWindow_Lcom_google_android_gms_maps_model_Marker_;

	/// <summary>
	/// Connector for GetInfoWindow overrides. It has the same shape as the getInfoContents
	/// connector above.
	/// </summary>
	static Delegate GetGetInfoWindow_Lcom_google_android_gms_maps_model_Marker_Handler ()
	{
		if (cb_getInfoWindow_Lcom_google_android_gms_maps_model_Marker_ == null)
		    cb_getInfoWindow_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetInfoWindow_Lcom_google_android_gms_maps_model_Marker_);
		return cb_getInfoWindow_Lcom_google_android_gms_maps_model_Marker_;
	}

	/// <summary>
	/// Native entry for getInfoWindow. It does the same unpacking as the getInfoContents callback
	/// but calls GetInfoWindow.
	/// </summary>
	static IntPtr n_GetInfoWindow_Lcom_google_android_gms_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
	{
		global::Android.Gms.MarkerManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Gms.Maps.Model.Marker marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (native_marker, JniHandleOwnership.DoNotTransfer);
		// Converts the override's View result into a local JNI reference for the Java caller.
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetInfoWindow (marker));
		return __ret;
	}

	/// <summary>
	/// Cached id for getInfoWindow, separate from the getInfoContents id because the Java method
	/// names differ.
	/// </summary>
	static IntPtr id_getInfoWindow_Lcom_google_android_gms_maps_model_Marker_;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='MarkerManager']/method[@name='getInfoWindow' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Marker']]"
	[global::Android.Runtime.Register ("getInfoWindow", "(Lcom/google/android/gms/maps/model/Marker;)Landroid/view/View;", "GetGetInfoWindow_Lcom_google_android_gms_maps_model_Marker_Handler")]
	public virtual unsafe global::Android.Views.View GetInfoWindow (global::Android.Gms.Maps.Model.Marker marker)
	{
		// GetInfoWindow and GetInfoContents share the descriptor (Marker in, View out). Only the
		// method name sets them apart in the JNI lookup.
		if (id_getInfoWindow_Lcom_google_android_gms_maps_model_Marker_ == IntPtr.Zero)
		    id_getInfoWindow_Lcom_google_android_gms_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "getInfoWindow", "(Lcom/google/android/gms/maps/model/Marker;)Landroid/view/View;");
		// Single-argument block for the marker handle.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (marker);
		global::Android.Views.View __ret;
		// Same virtual or nonvirtual choice as the other wrappers. Here the returned local
		// reference becomes a View wrapper that owns it.
		if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
		    __ret = global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getInfoWindow_Lcom_google_android_gms_maps_model_Marker_, __args), JniHandleOwnership.TransferLocalRef);
		else
		    __ret = global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInfoWindow", "(Lcom/google/android/gms/maps/model/Marker;)Landroid/view/View;"), __args), JniHandleOwnership.TransferLocalRef);
		// Holds marker reachable until Java has returned, for the same reason as in
		// GetInfoContents.
		GC.KeepAlive (marker);
		return __ret;
	}

	/// <summary>
	/// Callback delegate cache for the parameterless newCollection.
	/// </summary>
	static Delegate cb_newCollection;

	/// <summary>
	/// Connector for overrides of the parameterless NewCollection.
	/// </summary>
	static Delegate GetNewCollectionHandler ()
	{
		// The two-argument Func matches a Java method with no parameters: environment and this
		// reference in, object reference out.
		if (cb_newCollection == null)
		    cb_newCollection = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_NewCollection);
		return cb_newCollection;
	}

	/// <summary>
	/// Entry point for newCollection() from the peer of a C# subclass. Only the this reference
	/// needs resolving.
	/// </summary>
	static IntPtr n_NewCollection (IntPtr jnienv, IntPtr native__this)
	{
		global::Android.Gms.MarkerManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The new Collection goes straight back to Java as a local reference, without an
		// intermediate variable.
		return JNIEnv.ToLocalJniHandle (__this.NewCollection ());
	}

	/// <summary>
	/// Cached id for newCollection(). It is kept apart from the String overload's id because JNI
	/// resolves overloads by descriptor.
	/// </summary>
	static IntPtr id_newCollection;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='MarkerManager']/method[@name='newCollection' and count(parameter)=0]"
	[global::Android.Runtime.Register ("newCollection", "()Lcom/google/maps/android/MarkerManager$Collection;", "GetNewCollectionHandler")]
	public virtual unsafe global::Android.Gms.MarkerManager.Collection NewCollection ()
	{
		// The descriptor () with the Collection return type selects the overload with no
		// arguments. (Ljava/lang/String;) would select the other one.
		if (id_newCollection == IntPtr.Zero)
		    id_newCollection = JNIEnv.GetMethodID (class_ref, "newCollection", "()Lcom/google/maps/android/MarkerManager$Collection;");
		// With no arguments there is no JValue block. The overloads of CallObjectMethod and
		// CallNonvirtualObjectMethod that take no argument pointer are used.
		if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
		    return global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager.Collection> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_newCollection), JniHandleOwnership.TransferLocalRef);
		else
		    return global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager.Collection> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "newCollection", "()Lcom/google/maps/android/MarkerManager$Collection;")), JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Callback delegate cache for newCollection(String).
	/// </summary>
	static Delegate cb_newCollection_Ljava_lang_String_;

	/// <summary>
	/// Connector for overrides of NewCollection(string).
	/// </summary>
	static Delegate GetNewCollection_Ljava_lang_String_Handler ()
	{
		if (cb_newCollection_Ljava_lang_String_ == null)
		    cb_newCollection_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_NewCollection_Ljava_lang_String_);
		return cb_newCollection_Ljava_lang_String_;
	}

	/// <summary>
	/// Entry point for newCollection(String). It mirrors the GetCollection callback, reading the id
	/// string without owning it.
	/// </summary>
	static IntPtr n_NewCollection_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
	{
		global::Android.Gms.MarkerManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
		// The Collection from the override is returned to Java as a new local reference.
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.NewCollection (id));
		return __ret;
	}

	/// <summary>
	/// Cached id for newCollection(String).
	/// </summary>
	static IntPtr id_newCollection_Ljava_lang_String_;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='MarkerManager']/method[@name='newCollection' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("newCollection", "(Ljava/lang/String;)Lcom/google/maps/android/MarkerManager$Collection;", "GetNewCollection_Ljava_lang_String_Handler")]
	public virtual unsafe global::Android.Gms.MarkerManager.Collection NewCollection (string id)
	{
		// Same argument and return types as getCollection. The two differ only by Java method
		// name, so their string handling and cleanup are the same.
		if (id_newCollection_Ljava_lang_String_ == IntPtr.Zero)
		    id_newCollection_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "newCollection", "(Ljava/lang/String;)Lcom/google/maps/android/MarkerManager$Collection;");
		// A Java copy of id as a local reference, which the finally block releases.
		IntPtr native_id = JNIEnv.NewString (id);
		try {
		    JValue* __args = stackalloc JValue [1];
		    __args [0] = new JValue (native_id);
		    global::Android.Gms.MarkerManager.Collection __ret;
		// Same dispatch rule as the other wrappers. The subclass branch again looks up its method
		// id on every call.
		if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
		    __ret = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager.Collection> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_newCollection_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
		else
		    __ret = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager.Collection> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "newCollection", "(Ljava/lang/String;)Lcom/google/maps/android/MarkerManager$Collection;"), __args), JniHandleOwnership.TransferLocalRef);
		    // The finally still runs after this return, so native_id is deleted after the result
		    // exists.
		    return __ret;
		} finally {
		    // Releases the Java string on both the normal and the exception path.
		    JNIEnv.DeleteLocalRef (native_id);
		}
	}

	/// <summary>
	/// Callback delegate cache for onInfoWindowClick.
	/// </summary>
	static Delegate cb_onInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_;

	static Delegate GetOnInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_Handler ()
	{
		// Action rather than Func because the Java method returns void, shown as V in its
		// descriptor.
		if (cb_onInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_ == null)
		    cb_onInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_);
		return cb_onInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_;
	}

	/// <summary>
	/// Called from the Java peer of a C# subclass when onInfoWindowClick is invoked on it. It
	/// resolves the peer and the marker, then runs the override.
	/// </summary>
	static void n_OnInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
	{
		global::Android.Gms.MarkerManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Gms.Maps.Model.Marker marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (native_marker, JniHandleOwnership.DoNotTransfer);
		__this.OnInfoWindowClick (marker);
	}

	/// <summary>
	/// Cached id for onInfoWindowClick.
	/// </summary>
	static IntPtr id_onInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='MarkerManager']/method[@name='onInfoWindowClick' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Marker']]"
	[global::Android.Runtime.Register ("onInfoWindowClick", "(Lcom/google/android/gms/maps/model/Marker;)V", "GetOnInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_Handler")]
	public virtual unsafe void OnInfoWindowClick (global::Android.Gms.Maps.Model.Marker marker)
	{
		// The descriptor has one Marker argument and a void result.
		if (id_onInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_ == IntPtr.Zero)
		    id_onInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "onInfoWindowClick", "(Lcom/google/android/gms/maps/model/Marker;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (marker);
		// A void result means CallVoidMethod and CallNonvirtualVoidMethod are used. No reference
		// comes back that needs wrapping or freeing.
		if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
		    JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_, __args);
		else
		    JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onInfoWindowClick", "(Lcom/google/android/gms/maps/model/Marker;)V"), __args);
		// Keeps marker reachable until the Java call completes.
		GC.KeepAlive (marker);
	}

	/// <summary>
	/// Callback delegate cache for onMarkerClick.
	/// </summary>
	static Delegate cb_onMarkerClick_Lcom_google_android_gms_maps_model_Marker_;

	static Delegate GetOnMarkerClick_Lcom_google_android_gms_maps_model_Marker_Handler ()
	{
		if (cb_onMarkerClick_Lcom_google_android_gms_maps_model_Marker_ == null)
		    cb_onMarkerClick_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnMarkerClick_Lcom_google_android_gms_maps_model_Marker_);
		return cb_onMarkerClick_Lcom_google_android_gms_maps_model_Marker_;
	}

	/// <summary>
	/// Native entry for onMarkerClick. The bool from the override is returned to Java as it is.
	/// </summary>
	static bool n_OnMarkerClick_Lcom_google_android_gms_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
	{
		global::Android.Gms.MarkerManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Gms.Maps.Model.Marker marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (native_marker, JniHandleOwnership.DoNotTransfer);
		bool __ret = __this.OnMarkerClick (marker);
		return __ret;
	}

	/// <summary>
	/// Cached id for onMarkerClick.
	/// </summary>
	static IntPtr id_onMarkerClick_Lcom_google_android_gms_maps_model_Marker_;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='MarkerManager']/method[@name='onMarkerClick' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Marker']]"
	[global::Android.Runtime.Register ("onMarkerClick", "(Lcom/google/android/gms/maps/model/Marker;)Z", "GetOnMarkerClick_Lcom_google_android_gms_maps_model_Marker_Handler")]
	public virtual unsafe bool OnMarkerClick (global::Android.Gms.Maps.Model.Marker marker)
	{
		// The Z at the end of the descriptor marks a boolean result. The call therefore goes
		// through CallBooleanMethod, and no reference has to be managed for the result.
		if (id_onMarkerClick_Lcom_google_android_gms_maps_model_Marker_ == IntPtr.Zero)
		    id_onMarkerClick_Lcom_google_android_gms_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "onMarkerClick", "(Lcom/google/android/gms/maps/model/Marker;)Z");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (marker);
		bool __ret;
		// Exact MarkerManager: virtual boolean call. Subclass: nonvirtual boolean call on
		// MarkerManager's Java class.
		if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
		    __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onMarkerClick_Lcom_google_android_gms_maps_model_Marker_, __args);
		else
		    __ret = JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onMarkerClick", "(Lcom/google/android/gms/maps/model/Marker;)Z"), __args);
		// marker stays reachable until Java has returned the boolean.
		GC.KeepAlive (marker);
		return __ret;
	}

	/// <summary>
	/// Callback delegate cache for onMarkerDrag.
	/// </summary>
	static Delegate cb_onMarkerDrag_Lcom_google_android_gms_maps_model_Marker_;

	static Delegate GetOnMarkerDrag_Lcom_google_android_gms_maps_model_Marker_Handler ()
	{
		// Action shape, because onMarkerDrag returns void.
		if (cb_onMarkerDrag_Lcom_google_android_gms_maps_model_Marker_ == null)
		    cb_onMarkerDrag_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMarkerDrag_Lcom_google_android_gms_maps_model_Marker_);
		return cb_onMarkerDrag_Lcom_google_android_gms_maps_model_Marker_;
	}

	/// <summary>
	/// Drag start, drag and drag end each have their own callback, delegate and id fields. All
	/// three share one shape: one Marker in, nothing out.
	/// </summary>
	static void n_OnMarkerDrag_Lcom_google_android_gms_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
	{
		global::Android.Gms.MarkerManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Gms.Maps.Model.Marker marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (native_marker, JniHandleOwnership.DoNotTransfer);
		__this.OnMarkerDrag (marker);
	}

	/// <summary>
	/// Cached id for onMarkerDrag.
	/// </summary>
	static IntPtr id_onMarkerDrag_Lcom_google_android_gms_maps_model_Marker_;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='MarkerManager']/method[@name='onMarkerDrag' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Marker']]"
	[global::Android.Runtime.Register ("onMarkerDrag", "(Lcom/google/android/gms/maps/model/Marker;)V", "GetOnMarkerDrag_Lcom_google_android_gms_maps_model_Marker_Handler")]
	public virtual unsafe void OnMarkerDrag (global::Android.Gms.Maps.Model.Marker marker)
	{
		// Looked up by name plus descriptor, so a method renamed on the Java side would not be
		// found by this lookup.
		if (id_onMarkerDrag_Lcom_google_android_gms_maps_model_Marker_ == IntPtr.Zero)
		    id_onMarkerDrag_Lcom_google_android_gms_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "onMarkerDrag", "(Lcom/google/android/gms/maps/model/Marker;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (marker);
		// Void call. The marker handle in __args is the only data sent to Java.
		if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
		    JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMarkerDrag_Lcom_google_android_gms_maps_model_Marker_, __args);
		else
		    JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onMarkerDrag", "(Lcom/google/android/gms/maps/model/Marker;)V"), __args);
		// Keeps marker alive through the drag call.
		GC.KeepAlive (marker);
	}

	/// <summary>
	/// Callback delegate cache for onMarkerDragEnd.
	/// </summary>
	static Delegate cb_onMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_;

	static Delegate GetOnMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_Handler ()
	{
		if (cb_onMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_ == null)
		    cb_onMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_);
		return cb_onMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_;
	}

	/// <summary>
	/// Entry point for onMarkerDragEnd. It unpacks the same way as the onMarkerDrag callback.
	/// </summary>
	static void n_OnMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
	{
		global::Android.Gms.MarkerManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Gms.Maps.Model.Marker marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (native_marker, JniHandleOwnership.DoNotTransfer);
		__this.OnMarkerDragEnd (marker);
	}

	/// <summary>
	/// Cached id for onMarkerDragEnd, distinct from the other two drag ids.
	/// </summary>
	static IntPtr id_onMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='MarkerManager']/method[@name='onMarkerDragEnd' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Marker']]"
	[global::Android.Runtime.Register ("onMarkerDragEnd", "(Lcom/google/android/gms/maps/model/Marker;)V", "GetOnMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_Handler")]
	public virtual unsafe void OnMarkerDragEnd (global::Android.Gms.Maps.Model.Marker marker)
	{
		// Same descriptor as onMarkerDrag; only the method name differs. A change to one of the
		// three drag wrappers usually has to be made in all three.
		if (id_onMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_ == IntPtr.Zero)
		    id_onMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "onMarkerDragEnd", "(Lcom/google/android/gms/maps/model/Marker;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (marker);
		// Same virtual or nonvirtual void dispatch as OnMarkerDrag.
		if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
		    JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_, __args);
		else
		    JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onMarkerDragEnd", "(Lcom/google/android/gms/maps/model/Marker;)V"), __args);
		// marker is kept reachable until the Java method returns.
		GC.KeepAlive (marker);
	}

	/// <summary>
	/// Callback delegate cache for onMarkerDragStart.
	/// </summary>
	static Delegate cb_onMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_;

	static Delegate GetOnMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_Handler ()
	{
		if (cb_onMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_ == null)
		    cb_onMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_);
		return cb_onMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_;
	}

	/// <summary>
	/// Entry point for onMarkerDragStart from the Java peer of a subclass.
	/// </summary>
	static void n_OnMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
	{
		global::Android.Gms.MarkerManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Gms.Maps.Model.Marker marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (native_marker, JniHandleOwnership.DoNotTransfer);
		__this.OnMarkerDragStart (marker);
	}

	/// <summary>
	/// Cached id for onMarkerDragStart.
	/// </summary>
	static IntPtr id_onMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='MarkerManager']/method[@name='onMarkerDragStart' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Marker']]"
	[global::Android.Runtime.Register ("onMarkerDragStart", "(Lcom/google/android/gms/maps/model/Marker;)V", "GetOnMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_Handler")]
	public virtual unsafe void OnMarkerDragStart (global::Android.Gms.Maps.Model.Marker marker)
	{
		// Third of the three drag methods, with the same lookup, argument packing and dispatch as
		// the other two.
		if (id_onMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_ == IntPtr.Zero)
		    id_onMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "onMarkerDragStart", "(Lcom/google/android/gms/maps/model/Marker;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (marker);
		if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
		    JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_, __args);
		else
		    JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onMarkerDragStart", "(Lcom/google/android/gms/maps/model/Marker;)V"), __args);
		// Holds marker until the Java call is done.
		GC.KeepAlive (marker);
	}

	/// <summary>
	/// Callback delegate cache for MarkerManager's remove. Collection has a separate field of the
	/// same name.
	/// </summary>
	static Delegate cb_remove_Lcom_google_android_gms_maps_model_Marker_;

	static Delegate GetRemove_Lcom_google_android_gms_maps_model_Marker_Handler ()
	{
		if (cb_remove_Lcom_google_android_gms_maps_model_Marker_ == null)
		    cb_remove_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Remove_Lcom_google_android_gms_maps_model_Marker_);
		return cb_remove_Lcom_google_android_gms_maps_model_Marker_;
	}

	/// <summary>
	/// Native entry for remove. The override's bool goes back to Java unchanged.
	/// </summary>
	static bool n_Remove_Lcom_google_android_gms_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
	{
		global::Android.Gms.MarkerManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Gms.Maps.Model.Marker marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (native_marker, JniHandleOwnership.DoNotTransfer);
		bool __ret = __this.Remove (marker);
		return __ret;
	}

	/// <summary>
	/// Cached id for MarkerManager.remove. It belongs to this Java class only; Collection has its
	/// own cached id for its remove.
	/// </summary>
	static IntPtr id_remove_Lcom_google_android_gms_maps_model_Marker_;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='MarkerManager']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Marker']]"
	[global::Android.Runtime.Register ("remove", "(Lcom/google/android/gms/maps/model/Marker;)Z", "GetRemove_Lcom_google_android_gms_maps_model_Marker_Handler")]
	public virtual unsafe bool Remove (global::Android.Gms.Maps.Model.Marker marker)
	{
		// Descriptor: one Marker argument, boolean result. The C# return value is whatever Java's
		// remove returns.
		if (id_remove_Lcom_google_android_gms_maps_model_Marker_ == IntPtr.Zero)
		    id_remove_Lcom_google_android_gms_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "remove", "(Lcom/google/android/gms/maps/model/Marker;)Z");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (marker);
		bool __ret;
		// Boolean dispatch, chosen the same way as in OnMarkerClick.
		if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
		    __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_remove_Lcom_google_android_gms_maps_model_Marker_, __args);
		else
		    __ret = JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "remove", "(Lcom/google/android/gms/maps/model/Marker;)Z"), __args);
		// Keeps marker alive until remove has returned.
		GC.KeepAlive (marker);
		return __ret;
	}

	/// <summary>
	/// Wraps the nested Java class MarkerManager$Collection; the $ marks a Java nested class. Its
	/// constructor takes a MarkerManager, and it exposes a marker set, marker add, remove and
	/// clear, plus setters for the four listener and adapter kinds.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/maps/android/MarkerManager$Collection", DoNotGenerateAcw=true)]
	public class Collection : global::Java.Lang.Object {

                /// <summary>
                /// Collection's own class handle cache. It hides the member inherited from
                /// Java.Lang.Object, and it is separate from MarkerManager's cache because it
                /// refers to a different Java class.
                /// </summary>
                internal static new IntPtr java_class_handle;
                /// <summary>
                /// Resolves MarkerManager$Collection once and returns the cached handle after that.
                /// Every Collection method id is looked up against it.
                /// </summary>
                internal static new IntPtr class_ref {
                get {
                        return JNIEnv.FindClass ("com/google/maps/android/MarkerManager$Collection", ref java_class_handle);
                }
                }

                /// <summary>
                /// Base class for nonvirtual calls from subclasses of Collection.
                /// </summary>
                protected override IntPtr ThresholdClass {
                get { return class_ref; }
                }

                /// <summary>
                /// Compared with GetType() in each Collection wrapper to choose between virtual and
                /// nonvirtual calls.
                /// </summary>
                protected override global::System.Type ThresholdType {
                get { return typeof (Collection); }
                }

		/// <summary>
		/// Wraps an existing Java Collection. This is the path taken when a Collection comes back
		/// from NewCollection or GetCollection.
		/// </summary>
		protected Collection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached id of the Java constructor taking a MarkerManager.
		/// </summary>
		static IntPtr id_ctor_Lcom_google_maps_android_MarkerManager_;

		[global::Android.Runtime.Register (".ctor", "(Lcom/google/maps/android/MarkerManager;)V", "")]

		public unsafe Collection (global::Android.Gms.MarkerManager __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An already attached handle means the Java object exists, so no new one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			    return;

			// Constructor descriptor taking one MarkerManager and returning void.
			const string __id = "(Lcom/google/maps/android/MarkerManager;)V";
			JValue* __args = stackalloc JValue [1];
			// The outer MarkerManager is the single constructor argument.
			__args [0] = new JValue (__self);

			// Subclass path. The Java object is created from the Java class registered for the
			// subclass.
			if (GetType () != typeof (Collection)) {
			    // The descriptor is built from the type that declares the subclass. For class
			    // Outer.MyCollection : MarkerManager.Collection, GetType().DeclaringType is Outer,
			    // giving "(L" + Outer's JNI name + ";)V". The same string is used in both creation
			    // steps.
			    SetHandle (JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args), JniHandleOwnership.TransferLocalRef);
			    JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args);
			    // Stops here so the exact-type creation below does not also run.
			    return;
			}

			// Looked up on the first exact-type construction only.
			if (id_ctor_Lcom_google_maps_android_MarkerManager_ == IntPtr.Zero)
			    id_ctor_Lcom_google_maps_android_MarkerManager_ = JNIEnv.GetMethodID (class_ref, "<init>", __id);
			// Two-step creation against class_ref. SetHandle takes ownership of the local
			// reference in between the steps.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_google_maps_android_MarkerManager_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Lcom_google_maps_android_MarkerManager_, __args);
			// Keeps __self, the outer manager, reachable until the Java constructor has returned.
			GC.KeepAlive (__self);
		}

		/// <summary>
		/// Callback delegate cache for the getMarkers property getter.
		/// </summary>
		static Delegate cb_getMarkers;

		static Delegate GetGetMarkersHandler ()
		{
			if (cb_getMarkers == null)
			    cb_getMarkers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMarkers);
			return cb_getMarkers;
		}

		/// <summary>
		/// Entry point for getMarkers when a subclass overrides Markers.
		/// </summary>
		static IntPtr n_GetMarkers (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.MarkerManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaCollection<Marker>.ToLocalJniHandle turns the managed ICollection returned by
			// the override into a Java collection reference for the caller.
			return JavaCollection<global::Android.Gms.Maps.Model.Marker>.ToLocalJniHandle (__this.Markers);
		}

		static IntPtr id_getMarkers;

		/// <summary>
		/// Each read calls Java's getMarkers and wraps the returned java.util.Collection as an
		/// ICollection of Marker. The Register attribute sits on the getter, because the property
		/// maps to a single Java method.
		/// </summary>
		public virtual unsafe ICollection<global::Android.Gms.Maps.Model.Marker> Markers {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='MarkerManager.Collection']/method[@name='getMarkers' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMarkers", "()Ljava/util/Collection;", "GetGetMarkersHandler")]
			get {
				// The descriptor returns java.util.Collection, which is why the result goes
				// through JavaCollection rather than GetObject.
				if (id_getMarkers == IntPtr.Zero)
				    id_getMarkers = JNIEnv.GetMethodID (class_ref, "getMarkers", "()Ljava/util/Collection;");
				// FromJniHandle with TransferLocalRef takes over the local reference returned by
				// the Java call.
				if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
					return JavaCollection<global::Android.Gms.Maps.Model.Marker>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getMarkers), JniHandleOwnership.TransferLocalRef);
				else
					return JavaCollection<global::Android.Gms.Maps.Model.Marker>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarkers", "()Ljava/util/Collection;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback delegate cache for addMarker.
		/// </summary>
		static Delegate cb_addMarker_Lcom_google_android_gms_maps_model_MarkerOptions_;

		static Delegate GetAddMarker_Lcom_google_android_gms_maps_model_MarkerOptions_Handler ()
		{
			if (cb_addMarker_Lcom_google_android_gms_maps_model_MarkerOptions_ == null)
			    cb_addMarker_Lcom_google_android_gms_maps_model_MarkerOptions_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddMarker_Lcom_google_android_gms_maps_model_MarkerOptions_);
			return cb_addMarker_Lcom_google_android_gms_maps_model_MarkerOptions_;
		}

		/// <summary>
		/// Native entry for addMarker. It unpacks the options without ownership and returns the
		/// created Marker as a local reference.
		/// </summary>
		static IntPtr n_AddMarker_Lcom_google_android_gms_maps_model_MarkerOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_opts)
		{
			global::Android.Gms.MarkerManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// MarkerOptions wrapper for the argument reference, which stays owned by the JNI call.
			global::Android.Gms.Maps.Model.MarkerOptions opts = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.MarkerOptions> (native_opts, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddMarker (opts));
			return __ret;
		}

		static IntPtr id_addMarker_Lcom_google_android_gms_maps_model_MarkerOptions_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='MarkerManager.Collection']/method[@name='addMarker' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.MarkerOptions']]"
		[global::Android.Runtime.Register ("addMarker", "(Lcom/google/android/gms/maps/model/MarkerOptions;)Lcom/google/android/gms/maps/model/Marker;", "GetAddMarker_Lcom_google_android_gms_maps_model_MarkerOptions_Handler")]
		public virtual unsafe global::Android.Gms.Maps.Model.Marker AddMarker (global::Android.Gms.Maps.Model.MarkerOptions opts)
		{
			// Descriptor: a MarkerOptions argument and a Marker result.
			if (id_addMarker_Lcom_google_android_gms_maps_model_MarkerOptions_ == IntPtr.Zero)
			    id_addMarker_Lcom_google_android_gms_maps_model_MarkerOptions_ = JNIEnv.GetMethodID (class_ref, "addMarker", "(Lcom/google/android/gms/maps/model/MarkerOptions;)Lcom/google/android/gms/maps/model/Marker;");
			JValue* __args = stackalloc JValue [1];
			// The options handle is the single argument.
			__args [0] = new JValue (opts);
			global::Android.Gms.Maps.Model.Marker __ret;
			// The returned Marker reference is taken over by the new Marker wrapper through
			// TransferLocalRef.
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
			    __ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_addMarker_Lcom_google_android_gms_maps_model_MarkerOptions_, __args), JniHandleOwnership.TransferLocalRef);
			else
			    __ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addMarker", "(Lcom/google/android/gms/maps/model/MarkerOptions;)Lcom/google/android/gms/maps/model/Marker;"), __args), JniHandleOwnership.TransferLocalRef);
			// Keeps opts reachable until Java has read the options.
			GC.KeepAlive (opts);
			return __ret;
		}

		/// <summary>
		/// Callback delegate cache for clear.
		/// </summary>
		static Delegate cb_clear;

		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
			    cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		/// <summary>
		/// Entry point for clear from the peer of a subclass.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.MarkerManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}

		static IntPtr id_clear;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='MarkerManager.Collection']/method[@name='clear' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			// The descriptor ()V: no arguments, void result.
			if (id_clear == IntPtr.Zero)
			    id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			// No argument block is needed, so the JValue-free void call overloads are used.
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
			    JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_clear);
			else
			    JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clear", "()V"));
		}

		/// <summary>
		/// Callback delegate cache for Collection.remove. It is a static of the nested class and
		/// does not share storage with MarkerManager's field of the same name.
		/// </summary>
		static Delegate cb_remove_Lcom_google_android_gms_maps_model_Marker_;

		static Delegate GetRemove_Lcom_google_android_gms_maps_model_Marker_Handler ()
		{
			if (cb_remove_Lcom_google_android_gms_maps_model_Marker_ == null)
			    cb_remove_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Remove_Lcom_google_android_gms_maps_model_Marker_);
			return cb_remove_Lcom_google_android_gms_maps_model_Marker_;
		}

		/// <summary>
		/// Native entry for Collection.remove. It returns the override's bool to Java.
		/// </summary>
		static bool n_Remove_Lcom_google_android_gms_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
		{
			global::Android.Gms.MarkerManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.Model.Marker marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (native_marker, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Remove (marker);
			return __ret;
		}

		/// <summary>
		/// Cached id resolved against MarkerManager$Collection, not against MarkerManager.
		/// </summary>
		static IntPtr id_remove_Lcom_google_android_gms_maps_model_Marker_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='MarkerManager.Collection']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Marker']]"
		[global::Android.Runtime.Register ("remove", "(Lcom/google/android/gms/maps/model/Marker;)Z", "GetRemove_Lcom_google_android_gms_maps_model_Marker_Handler")]
		public virtual unsafe bool Remove (global::Android.Gms.Maps.Model.Marker marker)
		{
			// Same descriptor as MarkerManager.remove, but looked up on the nested class, so the
			// two ids cannot be swapped.
			if (id_remove_Lcom_google_android_gms_maps_model_Marker_ == IntPtr.Zero)
			    id_remove_Lcom_google_android_gms_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "remove", "(Lcom/google/android/gms/maps/model/Marker;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (marker);
			bool __ret;
			// Boolean dispatch, chosen by comparing the runtime type with Collection.
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
			    __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_remove_Lcom_google_android_gms_maps_model_Marker_, __args);
			else
			    __ret = JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "remove", "(Lcom/google/android/gms/maps/model/Marker;)Z"), __args);
			// Keeps marker alive until Java has returned.
			GC.KeepAlive (marker);
			return __ret;
		}

		/// <summary>
		/// Callback delegate cache for setOnInfoWindowAdapter.
		/// </summary>
		static Delegate cb_setOnInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_;

		static Delegate GetSetOnInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_Handler ()
		{
			if (cb_setOnInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_ == null)
			    cb_setOnInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_);
			return cb_setOnInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_;
		}

		/// <summary>
		/// Entry point for setOnInfoWindowAdapter from a subclass peer.
		/// </summary>
		static void n_SetOnInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_infoWindowAdapter)
		{
			global::Android.Gms.MarkerManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject resolves the Java adapter as the IInfoWindowAdapter interface, without
			// taking ownership of the reference.
			global::Android.Gms.Maps.GoogleMap.IInfoWindowAdapter infoWindowAdapter = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap.IInfoWindowAdapter> (native_infoWindowAdapter, JniHandleOwnership.DoNotTransfer);
			__this.SetOnInfoWindowAdapter (infoWindowAdapter);
		}

		static IntPtr id_setOnInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='MarkerManager.Collection']/method[@name='setOnInfoWindowAdapter' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.GoogleMap.InfoWindowAdapter']]"
		[global::Android.Runtime.Register ("setOnInfoWindowAdapter", "(Lcom/google/android/gms/maps/GoogleMap$InfoWindowAdapter;)V", "GetSetOnInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_Handler")]
		public virtual unsafe void SetOnInfoWindowAdapter (global::Android.Gms.Maps.GoogleMap.IInfoWindowAdapter infoWindowAdapter)
		{
			// The descriptor's parameter is the nested Java interface GoogleMap$InfoWindowAdapter.
			if (id_setOnInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_ == IntPtr.Zero)
			    id_setOnInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_ = JNIEnv.GetMethodID (class_ref, "setOnInfoWindowAdapter", "(Lcom/google/android/gms/maps/GoogleMap$InfoWindowAdapter;)V");
			JValue* __args = stackalloc JValue [1];
			// Any IInfoWindowAdapter can be passed here, including a MarkerManager, since it
			// implements that interface.
			__args [0] = new JValue (infoWindowAdapter);
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
			    JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_, __args);
			else
			    JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnInfoWindowAdapter", "(Lcom/google/android/gms/maps/GoogleMap$InfoWindowAdapter;)V"), __args);
			// Keeps the adapter reachable until Java has returned from the setter.
			GC.KeepAlive (infoWindowAdapter);
		}

		/// <summary>
		/// Callback delegate cache for setOnInfoWindowClickListener.
		/// </summary>
		static Delegate cb_setOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_;

		static Delegate GetSetOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_Handler ()
		{
			if (cb_setOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_ == null)
			    cb_setOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_);
			return cb_setOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_;
		}

		/// <summary>
		/// Entry point for setOnInfoWindowClickListener. It resolves the listener as
		/// IOnInfoWindowClickListener.
		/// </summary>
		static void n_SetOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_infoWindowClickListener)
		{
			global::Android.Gms.MarkerManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.GoogleMap.IOnInfoWindowClickListener infoWindowClickListener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap.IOnInfoWindowClickListener> (native_infoWindowClickListener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnInfoWindowClickListener (infoWindowClickListener);
		}

		static IntPtr id_setOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='MarkerManager.Collection']/method[@name='setOnInfoWindowClickListener' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.GoogleMap.OnInfoWindowClickListener']]"
		[global::Android.Runtime.Register ("setOnInfoWindowClickListener", "(Lcom/google/android/gms/maps/GoogleMap$OnInfoWindowClickListener;)V", "GetSetOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_Handler")]
		public virtual unsafe void SetOnInfoWindowClickListener (global::Android.Gms.Maps.GoogleMap.IOnInfoWindowClickListener infoWindowClickListener)
		{
			// Parameter type GoogleMap$OnInfoWindowClickListener, a nested Java interface.
			if (id_setOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_ == IntPtr.Zero)
			    id_setOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnInfoWindowClickListener", "(Lcom/google/android/gms/maps/GoogleMap$OnInfoWindowClickListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (infoWindowClickListener);
			// Void dispatch with the listener handle as the only argument.
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
			    JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_, __args);
			else
			    JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnInfoWindowClickListener", "(Lcom/google/android/gms/maps/GoogleMap$OnInfoWindowClickListener;)V"), __args);
			// Keeps the listener alive for the duration of the call.
			GC.KeepAlive (infoWindowClickListener);
		}

		/// <summary>
		/// Callback delegate cache for setOnMarkerClickListener.
		/// </summary>
		static Delegate cb_setOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_;

		static Delegate GetSetOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_Handler ()
		{
			if (cb_setOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_ == null)
			    cb_setOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_);
			return cb_setOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_;
		}

		/// <summary>
		/// Entry point for setOnMarkerClickListener from a subclass peer.
		/// </summary>
		static void n_SetOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_markerClickListener)
		{
			global::Android.Gms.MarkerManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.GoogleMap.IOnMarkerClickListener markerClickListener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap.IOnMarkerClickListener> (native_markerClickListener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnMarkerClickListener (markerClickListener);
		}

		static IntPtr id_setOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='MarkerManager.Collection']/method[@name='setOnMarkerClickListener' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.GoogleMap.OnMarkerClickListener']]"
		[global::Android.Runtime.Register ("setOnMarkerClickListener", "(Lcom/google/android/gms/maps/GoogleMap$OnMarkerClickListener;)V", "GetSetOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_Handler")]
		public virtual unsafe void SetOnMarkerClickListener (global::Android.Gms.Maps.GoogleMap.IOnMarkerClickListener markerClickListener)
		{
			// Parameter type GoogleMap$OnMarkerClickListener, looked up on
			// MarkerManager$Collection.
			if (id_setOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_ == IntPtr.Zero)
			    id_setOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnMarkerClickListener", "(Lcom/google/android/gms/maps/GoogleMap$OnMarkerClickListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (markerClickListener);
			// Void dispatch. The exact type calls virtually; subclasses call Collection's Java
			// method nonvirtually.
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
			    JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_, __args);
			else
			    JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnMarkerClickListener", "(Lcom/google/android/gms/maps/GoogleMap$OnMarkerClickListener;)V"), __args);
			// Keeps markerClickListener reachable until Java returns.
			GC.KeepAlive (markerClickListener);
		}

		/// <summary>
		/// Callback delegate cache for setOnMarkerDragListener, the last of the four setters.
		/// </summary>
		static Delegate cb_setOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_;

		static Delegate GetSetOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_Handler ()
		{
			if (cb_setOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_ == null)
			    cb_setOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_);
			return cb_setOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_;
		}

		/// <summary>
		/// Entry point for setOnMarkerDragListener. It resolves the argument as
		/// IOnMarkerDragListener.
		/// </summary>
		static void n_SetOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_markerDragListener)
		{
			global::Android.Gms.MarkerManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.MarkerManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.GoogleMap.IOnMarkerDragListener markerDragListener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap.IOnMarkerDragListener> (native_markerDragListener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnMarkerDragListener (markerDragListener);
		}

		static IntPtr id_setOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android']/class[@name='MarkerManager.Collection']/method[@name='setOnMarkerDragListener' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.GoogleMap.OnMarkerDragListener']]"
		[global::Android.Runtime.Register ("setOnMarkerDragListener", "(Lcom/google/android/gms/maps/GoogleMap$OnMarkerDragListener;)V", "GetSetOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_Handler")]
		public virtual unsafe void SetOnMarkerDragListener (global::Android.Gms.Maps.GoogleMap.IOnMarkerDragListener markerDragListener)
		{
			// Parameter type GoogleMap$OnMarkerDragListener; the setter returns void.
			if (id_setOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_ == IntPtr.Zero)
			    id_setOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_ = JNIEnv.GetMethodID (class_ref, "setOnMarkerDragListener", "(Lcom/google/android/gms/maps/GoogleMap$OnMarkerDragListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (markerDragListener);
			// Same void dispatch as the other three setters.
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
			    JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_, __args);
			else
			    JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnMarkerDragListener", "(Lcom/google/android/gms/maps/GoogleMap$OnMarkerDragListener;)V"), __args);
			// Keeps markerDragListener alive until the Java setter has returned.
			GC.KeepAlive (markerDragListener);
		}

	}
	}
}
