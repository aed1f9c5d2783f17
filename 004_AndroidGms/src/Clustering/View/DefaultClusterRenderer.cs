/*
 * Exposes the Java DefaultClusterRenderer class to C# by forwarding its constructor, property and
 * methods across JNI, and lets Java call back into managed overrides of them. Each outgoing member
 * follows the same path: look up and cache a static method ID on class_ref, pack the arguments
 * into a stack-allocated JValue array, then make a virtual call when the object is exactly this
 * type, or a nonvirtual call on ThresholdClass when it is a managed subclass. The static cb_
 * fields, Get...Handler methods and n_ callbacks carry calls the other way: Java invokes an n_
 * method with raw handles, which are wrapped as managed objects and passed to the matching virtual
 * member so that a subclass override runs. The static state is the cached class handle, the method
 * IDs and the callback delegates, each filled on first use. GC.KeepAlive calls and finally blocks
 * keep argument wrappers alive and release temporary local references once each call returns.
 */
using System;
using System.Collections;

using Java.Interop;

using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Runtime;

namespace Android.Gms.Clustering.View
{
	/// <summary>
	/// Register maps this C# type to the Java class path, so the runtime wraps Java instances of
	/// that class in this type. DoNotGenerateAcw means no Java peer class is produced for this type
	/// itself. The Java type parameter T is bounded by ClusterItem, which is why every item-typed
	/// member below takes or returns a plain Java.Lang.Object rather than a typed item.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/maps/android/clustering/view/DefaultClusterRenderer", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters(new string [] {"T extends com.google.maps.android.clustering.ClusterItem"})]
	public class DefaultClusterRenderer : global::Java.Lang.Object, global::Android.Gms.Clustering.View.IClusterRenderer {
		// Cached class reference. It stays zero until class_ref is first read; FindClass fills it
		// through the ref parameter, so later reads reuse it instead of searching for the class
		// again.
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Every cached method-ID lookup in this type starts from this handle, so it must
				// resolve before any Java call can be made. The cache is static and shared by all
				// instances.
				return JNIEnv.FindClass ("com/google/maps/android/clustering/view/DefaultClusterRenderer", ref java_class_handle);
			}
		}

		// ThresholdClass and ThresholdType together decide how each call dispatches: a method
		// compares GetType() with ThresholdType, and when they differ it calls the Java
		// implementation on ThresholdClass nonvirtually.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// For a managed subclass, say MyRenderer, GetType() returns typeof(MyRenderer), which
		// differs from this value, so the nonvirtual branch is taken and the call reaches this
		// class's Java code without dispatching back into the MyRenderer override, which would
		// otherwise call itself again and recurse.
		protected override global::System.Type ThresholdType {
			get { return typeof (DefaultClusterRenderer); }
		}

		// Used by the runtime to wrap a Java object that already exists; no Java constructor runs,
		// and transfer says whether the new wrapper takes over javaReference or leaves it with the
		// caller.
		protected DefaultClusterRenderer(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Method ID of the three-argument Java constructor, looked up once, the first time an
		// exact DefaultClusterRenderer is constructed from C#.
		static IntPtr id_ctor_Landroid_content_Context_Lcom_google_android_gms_maps_GoogleMap_Lcom_google_maps_android_clustering_ClusterManager_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/constructor[@name='DefaultClusterRenderer' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.google.android.gms.maps.GoogleMap'] and parameter[3][@type='com.google.maps.android.clustering.ClusterManager']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/google/android/gms/maps/GoogleMap;Lcom/google/maps/android/clustering/ClusterManager;)V", "")]
		public unsafe DefaultClusterRenderer (global::Android.Content.Context context, global::Android.Gms.Maps.GoogleMap map, global::Android.Gms.Clustering.ClusterManager clusterManager) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle at this point means a Java peer already exists and this managed
			// object is being attached to it, so building a second Java instance has to be
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Arguments are laid out in JNI signature order: context at index 0, map at index 1,
			// cluster manager at index 2. Each JValue carries the Java handle of its wrapper.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context);
			__args [1] = new JValue (map);
			__args [2] = new JValue (clusterManager);
			// A managed subclass needs its own Java peer class, so creation goes by GetType() and
			// the signature string instead of the cached constructor ID, which belongs to the base
			// Java class.
			if (GetType () != typeof (DefaultClusterRenderer)) {
				// StartCreateInstance allocates the Java object and SetHandle adopts the returned
				// local reference, so the handle is set on this wrapper before
				// FinishCreateInstance runs the Java constructor with the same three arguments.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lcom/google/android/gms/maps/GoogleMap;Lcom/google/maps/android/clustering/ClusterManager;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lcom/google/android/gms/maps/GoogleMap;Lcom/google/maps/android/clustering/ClusterManager;)V", __args);
				// Returning here stops the base-class path below from building a second Java
				// object for the same wrapper.
				return;
			}

			// Exact-type path: the <init> method ID is looked up once on class_ref and then reused
			// by every later construction.
			if (id_ctor_Landroid_content_Context_Lcom_google_android_gms_maps_GoogleMap_Lcom_google_maps_android_clustering_ClusterManager_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Lcom_google_android_gms_maps_GoogleMap_Lcom_google_maps_android_clustering_ClusterManager_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lcom/google/android/gms/maps/GoogleMap;Lcom/google/maps/android/clustering/ClusterManager;)V");
			// Same two-step creation as the subclass path, but against class_ref and the cached
			// constructor ID: allocate, adopt the local reference, then run the constructor.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lcom_google_android_gms_maps_GoogleMap_Lcom_google_maps_android_clustering_ClusterManager_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lcom_google_android_gms_maps_GoogleMap_Lcom_google_maps_android_clustering_ClusterManager_, __args);
			// The three arguments are kept alive until after the constructor returns, so the
			// collector cannot finalize a wrapper, and with it release its handle, while Java is
			// still reading the raw handles packed into __args.
			GC.KeepAlive (context);
			GC.KeepAlive (map);
			GC.KeepAlive (clusterManager);
		}

		// Cached delegate handed to Java for getMinClusterSize, so a Java call on a managed
		// subclass reaches the MinClusterSize getter; created on first request.
		static Delegate cb_getMinClusterSize;
		// The getter's Register attribute names this method, which is how the runtime finds the
		// delegate; JNINativeWrapper.CreateDelegate wraps n_GetMinClusterSize so it can serve as
		// the JNI native method.
		static Delegate GetGetMinClusterSizeHandler ()
		{
			if (cb_getMinClusterSize == null)
				cb_getMinClusterSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinClusterSize);
			return cb_getMinClusterSize;
		}

		// Java-to-managed entry: native__this is resolved to its managed wrapper without taking
		// ownership of the reference, and the virtual property is read so that an override's value
		// is what Java receives.
		static int n_GetMinClusterSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinClusterSize;
		}

		// Cached delegate for the setMinClusterSize callback, built the same way as the getter's
		// on first request.
		static Delegate cb_setMinClusterSize_I;
		static Delegate GetSetMinClusterSize_IHandler ()
		{
			if (cb_setMinClusterSize_I == null)
				cb_setMinClusterSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMinClusterSize_I);
			return cb_setMinClusterSize_I;
		}

		// Setter counterpart: the int arrives as a plain value and is assigned through the virtual
		// property, so a subclass override of the setter receives it.
		static void n_SetMinClusterSize_I (IntPtr jnienv, IntPtr native__this, int minClusterSize)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MinClusterSize = minClusterSize;
		}

		static IntPtr id_getMinClusterSize;
		static IntPtr id_setMinClusterSize_I;
		// Reads and writes the Java object's minimum cluster size. Getter and setter each carry
		// their own Register attribute, so Java can route a get and a set separately to overrides.
		public virtual unsafe int MinClusterSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='getMinClusterSize' and count(parameter)=0]"
			[Register ("getMinClusterSize", "()I", "GetGetMinClusterSizeHandler")]
			get {
				// The cached ID is resolved on class_ref and used only in the virtual branch; the
				// nonvirtual branch looks up an ID on ThresholdClass on every call.
				if (id_getMinClusterSize == IntPtr.Zero)
					id_getMinClusterSize = JNIEnv.GetMethodID (class_ref, "getMinClusterSize", "()I");
				// On a plain DefaultClusterRenderer the two types match and CallIntMethod
				// dispatches virtually; on a subclass the nonvirtual call reaches the Java getter
				// directly instead of re-entering the managed override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getMinClusterSize);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMinClusterSize", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='setMinClusterSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setMinClusterSize", "(I)V", "GetSetMinClusterSize_IHandler")]
			set {
				// Setter lookup follows the same pattern: cache once on class_ref for the virtual
				// branch.
				if (id_setMinClusterSize_I == IntPtr.Zero)
					id_setMinClusterSize_I = JNIEnv.GetMethodID (class_ref, "setMinClusterSize", "(I)V");
				// A single JValue slot carries the new size as a Java int.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same dispatch choice as the getter: virtual for the exact type, nonvirtual on
				// ThresholdClass for subclasses, so an overriding setter that calls base does not
				// loop.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setMinClusterSize_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMinClusterSize", "(I)V"), __args);
			}
		}

		// Cached delegate for the getBucket callback, created the first time the runtime asks for
		// the handler.
		static Delegate cb_getBucket_Lcom_google_maps_android_clustering_Cluster_;
		static Delegate GetGetBucket_Lcom_google_maps_android_clustering_Cluster_Handler ()
		{
			if (cb_getBucket_Lcom_google_maps_android_clustering_Cluster_ == null)
				cb_getBucket_Lcom_google_maps_android_clustering_Cluster_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetBucket_Lcom_google_maps_android_clustering_Cluster_);
			return cb_getBucket_Lcom_google_maps_android_clustering_Cluster_;
		}

		// Both handles are borrowed from Java, hence DoNotTransfer; the cluster is wrapped as
		// ICluster, and the int the override returns goes back to Java unchanged.
		static int n_GetBucket_Lcom_google_maps_android_clustering_Cluster_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cluster)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Clustering.ICluster cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.ICluster> (native_cluster, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetBucket (cluster);
			return __ret;
		}

		static IntPtr id_getBucket_Lcom_google_maps_android_clustering_Cluster_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='getBucket' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.Cluster']]"
		[Register ("getBucket", "(Lcom/google/maps/android/clustering/Cluster;)I", "GetGetBucket_Lcom_google_maps_android_clustering_Cluster_Handler")]
		protected virtual unsafe int GetBucket (global::Android.Gms.Clustering.ICluster cluster)
		{
			// Calls Java getBucket for the given cluster and returns its int. Protected and
			// virtual, so a subclass can compute its own bucket, which the callback above then
			// returns to Java.
			if (id_getBucket_Lcom_google_maps_android_clustering_Cluster_ == IntPtr.Zero)
				id_getBucket_Lcom_google_maps_android_clustering_Cluster_ = JNIEnv.GetMethodID (class_ref, "getBucket", "(Lcom/google/maps/android/clustering/Cluster;)I");
			// The cluster goes in by its wrapper's handle, so no separate local reference is
			// created and none has to be deleted afterwards.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (cluster);
			int __ret;
			// The result is held in __ret so that GC.KeepAlive on the cluster runs after the Java
			// call has finished but before the method returns.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_getBucket_Lcom_google_maps_android_clustering_Cluster_, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBucket", "(Lcom/google/maps/android/clustering/Cluster;)I"), __args);
			GC.KeepAlive (cluster);
			return __ret;
		}

		// Cached delegate for the getCluster callback, created on first request.
		static Delegate cb_getCluster_Lcom_google_android_gms_maps_model_Marker_;
		static Delegate GetGetCluster_Lcom_google_android_gms_maps_model_Marker_Handler ()
		{
			if (cb_getCluster_Lcom_google_android_gms_maps_model_Marker_ == null)
				cb_getCluster_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCluster_Lcom_google_android_gms_maps_model_Marker_);
			return cb_getCluster_Lcom_google_android_gms_maps_model_Marker_;
		}

		// Java's getCluster lands here; the marker handle is borrowed, and ToLocalJniHandle turns
		// the override's ICluster into a new local reference that Java receives as the result.
		static IntPtr n_GetCluster_Lcom_google_android_gms_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.Model.Marker marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (native_marker, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCluster (marker));
			return __ret;
		}

		static IntPtr id_getCluster_Lcom_google_android_gms_maps_model_Marker_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='getCluster' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Marker']]"
		[Register ("getCluster", "(Lcom/google/android/gms/maps/model/Marker;)Lcom/google/maps/android/clustering/Cluster;", "GetGetCluster_Lcom_google_android_gms_maps_model_Marker_Handler")]
		public virtual unsafe global::Android.Gms.Clustering.ICluster GetCluster (global::Android.Gms.Maps.Model.Marker marker)
		{
			// Asks the Java object for the cluster that matches marker and wraps the result as
			// ICluster.
			if (id_getCluster_Lcom_google_android_gms_maps_model_Marker_ == IntPtr.Zero)
				id_getCluster_Lcom_google_android_gms_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "getCluster", "(Lcom/google/android/gms/maps/model/Marker;)Lcom/google/maps/android/clustering/Cluster;");
			// The marker goes in by its wrapper's handle in slot 0.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (marker);
			global::Android.Gms.Clustering.ICluster __ret;
			// TransferLocalRef hands the local reference returned by the call to GetObject, which
			// becomes responsible for releasing it while producing the ICluster wrapper.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.ICluster> (JNIEnv.CallObjectMethod  (Handle, id_getCluster_Lcom_google_android_gms_maps_model_Marker_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.ICluster> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCluster", "(Lcom/google/android/gms/maps/model/Marker;)Lcom/google/maps/android/clustering/Cluster;"), __args), JniHandleOwnership.TransferLocalRef);
			// The marker wrapper must outlive the call because only its raw handle sits in __args.
			GC.KeepAlive (marker);
			return __ret;
		}

		// Cached delegate for the getClusterItem callback, created on first request.
		static Delegate cb_getClusterItem_Lcom_google_android_gms_maps_model_Marker_;
		static Delegate GetGetClusterItem_Lcom_google_android_gms_maps_model_Marker_Handler ()
		{
			if (cb_getClusterItem_Lcom_google_android_gms_maps_model_Marker_ == null)
				cb_getClusterItem_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetClusterItem_Lcom_google_android_gms_maps_model_Marker_);
			return cb_getClusterItem_Lcom_google_android_gms_maps_model_Marker_;
		}

		// The item type is erased on the Java side, so the override's result is a
		// Java.Lang.Object, passed back to Java as a fresh local reference.
		static IntPtr n_GetClusterItem_Lcom_google_android_gms_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.Model.Marker marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (native_marker, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetClusterItem (marker));
			return __ret;
		}

		static IntPtr id_getClusterItem_Lcom_google_android_gms_maps_model_Marker_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='getClusterItem' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Marker']]"
		[Register ("getClusterItem", "(Lcom/google/android/gms/maps/model/Marker;)Lcom/google/maps/android/clustering/ClusterItem;", "GetGetClusterItem_Lcom_google_android_gms_maps_model_Marker_Handler")]
		public virtual unsafe /* ClusterItem */ Java.Lang.Object GetClusterItem (global::Android.Gms.Maps.Model.Marker marker)
		{
			// Returns Java.Lang.Object rather than a typed item because the type parameter is only
			// known to be a ClusterItem; a caller needing a concrete item type must convert the
			// result.
			if (id_getClusterItem_Lcom_google_android_gms_maps_model_Marker_ == IntPtr.Zero)
				id_getClusterItem_Lcom_google_android_gms_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "getClusterItem", "(Lcom/google/android/gms/maps/model/Marker;)Lcom/google/maps/android/clustering/ClusterItem;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (marker);
			/* ClusterItem */ Java.Lang.Object __ret;
			// Both branches wrap the returned reference with TransferLocalRef, so the wrapper
			// takes over the local reference from the call.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getClusterItem_Lcom_google_android_gms_maps_model_Marker_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getClusterItem", "(Lcom/google/android/gms/maps/model/Marker;)Lcom/google/maps/android/clustering/ClusterItem;"), __args), JniHandleOwnership.TransferLocalRef);
			// Keeps the marker wrapper alive until the call that reads its handle has returned.
			GC.KeepAlive (marker);
			return __ret;
		}

		// Cached delegate for the getClusterText callback, created on first request.
		static Delegate cb_getClusterText_I;
		static Delegate GetGetClusterText_IHandler ()
		{
			if (cb_getClusterText_I == null)
				cb_getClusterText_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetClusterText_I);
			return cb_getClusterText_I;
		}

		// Only an int comes in, so the sole wrapper lookup is for __this.
		static IntPtr n_GetClusterText_I (IntPtr jnienv, IntPtr native__this, int bucket)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString turns the override's managed string into a new Java string, whose
			// local reference Java receives as the method's result.
			return JNIEnv.NewString (__this.GetClusterText (bucket));
		}

		static IntPtr id_getClusterText_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='getClusterText' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getClusterText", "(I)Ljava/lang/String;", "GetGetClusterText_IHandler")]
		protected virtual unsafe string GetClusterText (int bucket)
		{
			// Gets the Java string for a bucket number by calling getClusterText; the signature
			// (I)Ljava/lang/String; takes an int and returns a Java string.
			if (id_getClusterText_I == IntPtr.Zero)
				id_getClusterText_I = JNIEnv.GetMethodID (class_ref, "getClusterText", "(I)Ljava/lang/String;");
			// The bucket is passed as a Java int in the single slot.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (bucket);
			// JNIEnv.GetString converts the returned Java string to a managed string and, with
			// TransferLocalRef, takes over releasing its local reference. No KeepAlive follows
			// because the only argument is an int, not a wrapper.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getClusterText_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getClusterText", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		// Cached delegate for the getColor callback, created on first request.
		static Delegate cb_getColor_I;
		static Delegate GetGetColor_IHandler ()
		{
			if (cb_getColor_I == null)
				cb_getColor_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetColor_I);
			return cb_getColor_I;
		}

		// clusterSize arrives as an int and the override's int result goes straight back to Java;
		// no argument wrappers are involved, only __this.
		static int n_GetColor_I (IntPtr jnienv, IntPtr native__this, int clusterSize)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetColor (clusterSize);
		}

		static IntPtr id_getColor_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='getColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getColor", "(I)I", "GetGetColor_IHandler")]
		protected virtual unsafe int GetColor (int clusterSize)
		{
			// Forwards clusterSize to Java getColor, signature (I)I, and returns its int
			// unchanged; what that int stands for is decided on the Java side.
			if (id_getColor_I == IntPtr.Zero)
				id_getColor_I = JNIEnv.GetMethodID (class_ref, "getColor", "(I)I");
			// A single int slot; with no object arguments there is nothing to keep alive after the
			// call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (clusterSize);
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_getColor_I, __args);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getColor", "(I)I"), __args);
		}

		// Cached delegate for the Cluster overload of the getMarker callback.
		static Delegate cb_getMarker_Lcom_google_maps_android_clustering_Cluster_;
		static Delegate GetGetMarker_Lcom_google_maps_android_clustering_Cluster_Handler ()
		{
			if (cb_getMarker_Lcom_google_maps_android_clustering_Cluster_ == null)
				cb_getMarker_Lcom_google_maps_android_clustering_Cluster_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetMarker_Lcom_google_maps_android_clustering_Cluster_);
			return cb_getMarker_Lcom_google_maps_android_clustering_Cluster_;
		}

		// Java getMarker(Cluster) lands here; because cluster is typed ICluster, the call below
		// binds to the ICluster overload of GetMarker, not the item overload.
		static IntPtr n_GetMarker_Lcom_google_maps_android_clustering_Cluster_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cluster)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Clustering.ICluster cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.ICluster> (native_cluster, JniHandleOwnership.DoNotTransfer);
			// The returned marker is converted into a new local reference that Java receives as
			// the result.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetMarker (cluster));
			return __ret;
		}

		// The two GetMarker overloads keep separate cached IDs because their JNI signatures differ
		// in the parameter type, Cluster versus ClusterItem, so each resolves to a different Java
		// method.
		static IntPtr id_getMarker_Lcom_google_maps_android_clustering_Cluster_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='getMarker' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.Cluster']]"
		[Register ("getMarker", "(Lcom/google/maps/android/clustering/Cluster;)Lcom/google/android/gms/maps/model/Marker;", "GetGetMarker_Lcom_google_maps_android_clustering_Cluster_Handler")]
		public virtual unsafe global::Android.Gms.Maps.Model.Marker GetMarker (global::Android.Gms.Clustering.ICluster cluster)
		{
			// Looks up the Cluster-taking getMarker and returns the Java marker for the given
			// cluster, wrapped as Marker.
			if (id_getMarker_Lcom_google_maps_android_clustering_Cluster_ == IntPtr.Zero)
				id_getMarker_Lcom_google_maps_android_clustering_Cluster_ = JNIEnv.GetMethodID (class_ref, "getMarker", "(Lcom/google/maps/android/clustering/Cluster;)Lcom/google/android/gms/maps/model/Marker;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (cluster);
			global::Android.Gms.Maps.Model.Marker __ret;
			// The returned local reference is adopted by the Marker wrapper through
			// TransferLocalRef.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (JNIEnv.CallObjectMethod  (Handle, id_getMarker_Lcom_google_maps_android_clustering_Cluster_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarker", "(Lcom/google/maps/android/clustering/Cluster;)Lcom/google/android/gms/maps/model/Marker;"), __args), JniHandleOwnership.TransferLocalRef);
			// Keeps the cluster wrapper alive until the Java call that reads its handle has
			// returned.
			GC.KeepAlive (cluster);
			return __ret;
		}

		// Cached delegate for the ClusterItem overload of the getMarker callback.
		static Delegate cb_getMarker_Lcom_google_maps_android_clustering_ClusterItem_;
		static Delegate GetGetMarker_Lcom_google_maps_android_clustering_ClusterItem_Handler ()
		{
			if (cb_getMarker_Lcom_google_maps_android_clustering_ClusterItem_ == null)
				cb_getMarker_Lcom_google_maps_android_clustering_ClusterItem_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetMarker_Lcom_google_maps_android_clustering_ClusterItem_);
			return cb_getMarker_Lcom_google_maps_android_clustering_ClusterItem_;
		}

		// The item handle is wrapped as Java.Lang.Object, which makes the call below bind to the
		// ClusterItem overload of GetMarker.
		static IntPtr n_GetMarker_Lcom_google_maps_android_clustering_ClusterItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clusterItem)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object clusterItem = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_clusterItem, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetMarker (clusterItem));
			return __ret;
		}

		static IntPtr id_getMarker_Lcom_google_maps_android_clustering_ClusterItem_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='getMarker' and count(parameter)=1 and parameter[1][@type='TClusterItem']]"
		[Register ("getMarker", "(Lcom/google/maps/android/clustering/ClusterItem;)Lcom/google/android/gms/maps/model/Marker;", "GetGetMarker_Lcom_google_maps_android_clustering_ClusterItem_Handler")]
		public virtual unsafe global::Android.Gms.Maps.Model.Marker GetMarker (/* ClusterItem */ Java.Lang.Object clusterItem)
		{
			// Looks up the ClusterItem-taking getMarker, separate from the Cluster overload above.
			if (id_getMarker_Lcom_google_maps_android_clustering_ClusterItem_ == IntPtr.Zero)
				id_getMarker_Lcom_google_maps_android_clustering_ClusterItem_ = JNIEnv.GetMethodID (class_ref, "getMarker", "(Lcom/google/maps/android/clustering/ClusterItem;)Lcom/google/android/gms/maps/model/Marker;");
			// Unlike the ICluster parameters, the item is a plain Java.Lang.Object, so an explicit
			// local reference is created here and must be deleted once the call is done.
			IntPtr native_clusterItem = JNIEnv.ToLocalJniHandle (clusterItem);
			// The try/finally makes DeleteLocalRef run even when the Java call throws, so repeated
			// failing calls do not build up local references.
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_clusterItem);
				global::Android.Gms.Maps.Model.Marker __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (JNIEnv.CallObjectMethod  (Handle, id_getMarker_Lcom_google_maps_android_clustering_ClusterItem_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarker", "(Lcom/google/maps/android/clustering/ClusterItem;)Lcom/google/android/gms/maps/model/Marker;"), __args), JniHandleOwnership.TransferLocalRef);
				// Returning inside the try still runs the finally block first, so
				// native_clusterItem is released before the caller receives the marker.
				return __ret;
			} finally {
				// Deletes the local reference made above, then keeps the item wrapper alive up to
				// this point.
				JNIEnv.DeleteLocalRef (native_clusterItem);
				GC.KeepAlive (clusterItem);
			}
		}

		// Cached delegate for the onAdd callback, created on first request.
		static Delegate cb_onAdd;
		static Delegate GetOnAddHandler ()
		{
			if (cb_onAdd == null)
				cb_onAdd = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAdd);
			return cb_onAdd;
		}

		// Java onAdd reaches managed code through here and runs any override of OnAdd; there are
		// no arguments to wrap.
		static void n_OnAdd (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAdd ();
		}

		static IntPtr id_onAdd;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='onAdd' and count(parameter)=0]"
		[Register ("onAdd", "()V", "GetOnAddHandler")]
		public virtual void OnAdd ()
		{
			// Calls Java onAdd, signature ()V. An override that never calls base.OnAdd() never
			// reaches the Java onAdd for that object, because the nonvirtual call here is the only
			// path to it from a subclass.
			if (id_onAdd == IntPtr.Zero)
				id_onAdd = JNIEnv.GetMethodID (class_ref, "onAdd", "()V");
			// No JValue array is needed; the call takes only the object handle and the method ID.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onAdd);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onAdd", "()V"));
		}

		// Cached delegate for the onBeforeClusterItemRendered callback, created on first request.
		static Delegate cb_onBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_;
		static Delegate GetOnBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_Handler ()
		{
			if (cb_onBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_ == null)
				cb_onBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_);
			return cb_onBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_;
		}

		// Three borrowed handles: the renderer, the item wrapped as Java.Lang.Object, and the
		// MarkerOptions. The options wrapper refers to the same Java object, so changes the
		// override makes through it reach that object.
		static void n_OnBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item, IntPtr native_markerOptions)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.Model.MarkerOptions markerOptions = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.MarkerOptions> (native_markerOptions, JniHandleOwnership.DoNotTransfer);
			__this.OnBeforeClusterItemRendered (item, markerOptions);
		}

		static IntPtr id_onBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='onBeforeClusterItemRendered' and count(parameter)=2 and parameter[1][@type='TClusterItem'] and parameter[2][@type='com.google.android.gms.maps.model.MarkerOptions']]"
		[Register ("onBeforeClusterItemRendered", "(Lcom/google/maps/android/clustering/ClusterItem;Lcom/google/android/gms/maps/model/MarkerOptions;)V", "GetOnBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_Handler")]
		protected virtual unsafe void OnBeforeClusterItemRendered (/* ClusterItem */ Java.Lang.Object item, global::Android.Gms.Maps.Model.MarkerOptions markerOptions)
		{
			// Calls Java onBeforeClusterItemRendered with the item and its marker options.
			if (id_onBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_ == IntPtr.Zero)
				id_onBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_ = JNIEnv.GetMethodID (class_ref, "onBeforeClusterItemRendered", "(Lcom/google/maps/android/clustering/ClusterItem;Lcom/google/android/gms/maps/model/MarkerOptions;)V");
			// As in the item overload of GetMarker, the item needs its own local reference, while
			// markerOptions goes in by its wrapper's handle.
			IntPtr native_item = JNIEnv.ToLocalJniHandle (item);
			try {
				// Slot 0 holds the item and slot 1 the options, matching the signature order.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_item);
				__args [1] = new JValue (markerOptions);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onBeforeClusterItemRendered", "(Lcom/google/maps/android/clustering/ClusterItem;Lcom/google/android/gms/maps/model/MarkerOptions;)V"), __args);
			} finally {
				// Only the item's local reference is deleted, since markerOptions was not given a
				// new one; both wrappers are kept alive until after the call.
				JNIEnv.DeleteLocalRef (native_item);
				GC.KeepAlive (item);
				GC.KeepAlive (markerOptions);
			}
		}

		// Cached delegate for the onBeforeClusterRendered callback, created on first request.
		static Delegate cb_onBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_;
		static Delegate GetOnBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_Handler ()
		{
			if (cb_onBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_ == null)
				cb_onBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_);
			return cb_onBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_;
		}

		// Both incoming handles are borrowed; the cluster is wrapped as ICluster and the options
		// as MarkerOptions before the override runs.
		static void n_OnBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cluster, IntPtr native_markerOptions)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Clustering.ICluster cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.ICluster> (native_cluster, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.Model.MarkerOptions markerOptions = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.MarkerOptions> (native_markerOptions, JniHandleOwnership.DoNotTransfer);
			__this.OnBeforeClusterRendered (cluster, markerOptions);
		}

		static IntPtr id_onBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='onBeforeClusterRendered' and count(parameter)=2 and parameter[1][@type='com.google.maps.android.clustering.Cluster'] and parameter[2][@type='com.google.android.gms.maps.model.MarkerOptions']]"
		[Register ("onBeforeClusterRendered", "(Lcom/google/maps/android/clustering/Cluster;Lcom/google/android/gms/maps/model/MarkerOptions;)V", "GetOnBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_Handler")]
		protected virtual unsafe void OnBeforeClusterRendered (global::Android.Gms.Clustering.ICluster cluster, global::Android.Gms.Maps.Model.MarkerOptions markerOptions)
		{
			// Cluster version of the before-render call: both arguments go in by their wrappers'
			// handles, so no local references need cleanup and KeepAlive alone follows the call.
			if (id_onBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_ == IntPtr.Zero)
				id_onBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_ = JNIEnv.GetMethodID (class_ref, "onBeforeClusterRendered", "(Lcom/google/maps/android/clustering/Cluster;Lcom/google/android/gms/maps/model/MarkerOptions;)V");
			// Slot 0 is the cluster and slot 1 the marker options.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (cluster);
			__args [1] = new JValue (markerOptions);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onBeforeClusterRendered", "(Lcom/google/maps/android/clustering/Cluster;Lcom/google/android/gms/maps/model/MarkerOptions;)V"), __args);
			// Keeps both wrappers alive until the call that reads their raw handles has returned.
			GC.KeepAlive (cluster);
			GC.KeepAlive (markerOptions);
		}

		// Cached delegate for the onClusterItemRendered callback, created on first request.
		static Delegate cb_onClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_;
		static Delegate GetOnClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_Handler ()
		{
			if (cb_onClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_ == null)
				cb_onClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_);
			return cb_onClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_;
		}

		// The item arrives erased and is wrapped as Java.Lang.Object; the marker is wrapped as
		// Marker, both without taking ownership of the references.
		static void n_OnClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clusterItem, IntPtr native_marker)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object clusterItem = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_clusterItem, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.Model.Marker marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (native_marker, JniHandleOwnership.DoNotTransfer);
			__this.OnClusterItemRendered (clusterItem, marker);
		}

		static IntPtr id_onClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='onClusterItemRendered' and count(parameter)=2 and parameter[1][@type='TClusterItem'] and parameter[2][@type='com.google.android.gms.maps.model.Marker']]"
		[Register ("onClusterItemRendered", "(Lcom/google/maps/android/clustering/ClusterItem;Lcom/google/android/gms/maps/model/Marker;)V", "GetOnClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_Handler")]
		protected virtual unsafe void OnClusterItemRendered (/* ClusterItem */ Java.Lang.Object clusterItem, global::Android.Gms.Maps.Model.Marker marker)
		{
			// Calls Java onClusterItemRendered with the item and the marker that was made for it.
			if (id_onClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_ == IntPtr.Zero)
				id_onClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "onClusterItemRendered", "(Lcom/google/maps/android/clustering/ClusterItem;Lcom/google/android/gms/maps/model/Marker;)V");
			// The item gets an explicit local reference, deleted in the finally block below.
			IntPtr native_clusterItem = JNIEnv.ToLocalJniHandle (clusterItem);
			try {
				// Slot 0 holds the item's local reference and slot 1 the marker's handle.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_clusterItem);
				__args [1] = new JValue (marker);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onClusterItemRendered", "(Lcom/google/maps/android/clustering/ClusterItem;Lcom/google/android/gms/maps/model/Marker;)V"), __args);
			} finally {
				// Deleting the item reference and keeping both wrappers alive happen whether or
				// not the Java call throws.
				JNIEnv.DeleteLocalRef (native_clusterItem);
				GC.KeepAlive (clusterItem);
				GC.KeepAlive (marker);
			}
		}

		// Cached delegate for the onClusterRendered callback, created on first request.
		static Delegate cb_onClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_;
		static Delegate GetOnClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_Handler ()
		{
			if (cb_onClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_ == null)
				cb_onClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_);
			return cb_onClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_;
		}

		// Wraps the borrowed cluster and marker handles and passes them to the virtual
		// OnClusterRendered.
		static void n_OnClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cluster, IntPtr native_marker)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Clustering.ICluster cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.ICluster> (native_cluster, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.Model.Marker marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (native_marker, JniHandleOwnership.DoNotTransfer);
			__this.OnClusterRendered (cluster, marker);
		}

		static IntPtr id_onClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='onClusterRendered' and count(parameter)=2 and parameter[1][@type='com.google.maps.android.clustering.Cluster'] and parameter[2][@type='com.google.android.gms.maps.model.Marker']]"
		[Register ("onClusterRendered", "(Lcom/google/maps/android/clustering/Cluster;Lcom/google/android/gms/maps/model/Marker;)V", "GetOnClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_Handler")]
		protected virtual unsafe void OnClusterRendered (global::Android.Gms.Clustering.ICluster cluster, global::Android.Gms.Maps.Model.Marker marker)
		{
			// Calls Java onClusterRendered for a cluster and its marker; both go in by their
			// wrappers' handles, so only KeepAlive follows.
			if (id_onClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_ == IntPtr.Zero)
				id_onClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "onClusterRendered", "(Lcom/google/maps/android/clustering/Cluster;Lcom/google/android/gms/maps/model/Marker;)V");
			// Slot 0 is the cluster and slot 1 the marker, in signature order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (cluster);
			__args [1] = new JValue (marker);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onClusterRendered", "(Lcom/google/maps/android/clustering/Cluster;Lcom/google/android/gms/maps/model/Marker;)V"), __args);
			GC.KeepAlive (cluster);
			GC.KeepAlive (marker);
		}

		// Cached delegate for the onClustersChanged callback, created on first request.
		static Delegate cb_onClustersChanged_Ljava_util_Set_;
		static Delegate GetOnClustersChanged_Ljava_util_Set_Handler ()
		{
			if (cb_onClustersChanged_Ljava_util_Set_ == null)
				cb_onClustersChanged_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClustersChanged_Ljava_util_Set_);
			return cb_onClustersChanged_Ljava_util_Set_;
		}

		static void n_OnClustersChanged_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clusters)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaSet.FromJniHandle presents the incoming java.util.Set as an ICollection without
			// taking ownership, so the override sees the clusters without their element type.
			global::System.Collections.ICollection clusters = JavaSet.FromJniHandle (native_clusters, JniHandleOwnership.DoNotTransfer);
			__this.OnClustersChanged (clusters);
		}

		static IntPtr id_onClustersChanged_Ljava_util_Set_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='onClustersChanged' and count(parameter)=1 and parameter[1][@type='java.util.Set&lt;? extends Cluster&lt;?&gt;&gt;']]"
		[Register ("onClustersChanged", "(Ljava/util/Set;)V", "GetOnClustersChanged_Ljava_util_Set_Handler")]
		public virtual unsafe void OnClustersChanged (global::System.Collections.ICollection clusters)
		{
			// Accepts any ICollection and turns it into a java.util.Set handle before calling
			// onClustersChanged, signature (Ljava/util/Set;)V.
			if (id_onClustersChanged_Ljava_util_Set_ == IntPtr.Zero)
				id_onClustersChanged_Ljava_util_Set_ = JNIEnv.GetMethodID (class_ref, "onClustersChanged", "(Ljava/util/Set;)V");
			// This local reference is owned here and deleted in the finally block, whether or not
			// the Java call succeeds.
			IntPtr native_clusters = JavaSet.ToLocalJniHandle (clusters);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_clusters);
				// Same dispatch choice as elsewhere: virtual for the exact type, nonvirtual on
				// ThresholdClass for subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onClustersChanged_Ljava_util_Set_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onClustersChanged", "(Ljava/util/Set;)V"), __args);
			} finally {
				// Releases the set reference, then keeps the managed collection alive until this
				// point.
				JNIEnv.DeleteLocalRef (native_clusters);
				GC.KeepAlive (clusters);
			}
		}

		// Cached delegate for the onRemove callback, created on first request.
		static Delegate cb_onRemove;
		static Delegate GetOnRemoveHandler ()
		{
			if (cb_onRemove == null)
				cb_onRemove = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRemove);
			return cb_onRemove;
		}

		// Java onRemove runs any override of OnRemove through here; nothing else is passed.
		static void n_OnRemove (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRemove ();
		}

		static IntPtr id_onRemove;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='onRemove' and count(parameter)=0]"
		[Register ("onRemove", "()V", "GetOnRemoveHandler")]
		public virtual void OnRemove ()
		{
			// Calls Java onRemove, signature ()V; as with OnAdd, an override that skips base never
			// reaches the Java onRemove for that object.
			if (id_onRemove == IntPtr.Zero)
				id_onRemove = JNIEnv.GetMethodID (class_ref, "onRemove", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onRemove);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onRemove", "()V"));
		}

		// Cached delegate for the setAnimation callback, created on first request.
		static Delegate cb_setAnimation_Z;
		static Delegate GetSetAnimation_ZHandler ()
		{
			if (cb_setAnimation_Z == null)
				cb_setAnimation_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAnimation_Z);
			return cb_setAnimation_Z;
		}

		// The Java boolean arrives already as a managed bool and is passed to the virtual
		// SetAnimation.
		static void n_SetAnimation_Z (IntPtr jnienv, IntPtr native__this, bool animate)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAnimation (animate);
		}

		static IntPtr id_setAnimation_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='setAnimation' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAnimation", "(Z)V", "GetSetAnimation_ZHandler")]
		public virtual unsafe void SetAnimation (bool animate)
		{
			// The signature (Z)V takes a Java boolean; JValue(bool) packs animate for it.
			if (id_setAnimation_Z == IntPtr.Zero)
				id_setAnimation_Z = JNIEnv.GetMethodID (class_ref, "setAnimation", "(Z)V");
			// A single boolean slot; with no object argument there is nothing to keep alive.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (animate);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAnimation_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAnimation", "(Z)V"), __args);
		}

		// Cached delegate for the setOnClusterClickListener callback, created on first request.
		static Delegate cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_;
		static Delegate GetSetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_Handler ()
		{
			if (cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ == null)
				cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_);
			return cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_;
		}

		// The incoming listener handle is wrapped as IOnClusterClickListener without taking
		// ownership and handed to the virtual setter.
		static void n_SetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Clustering.ClusterManager.IOnClusterClickListener listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.ClusterManager.IOnClusterClickListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnClusterClickListener (listener);
		}

		static IntPtr id_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='setOnClusterClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterClickListener']]"
		[Register ("setOnClusterClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterClickListener;)V", "GetSetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_Handler")]
		public virtual unsafe void SetOnClusterClickListener (global::Android.Gms.Clustering.ClusterManager.IOnClusterClickListener listener)
		{
			// Passes the listener to Java setOnClusterClickListener by its wrapper's handle.
			if (id_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ == IntPtr.Zero)
				id_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnClusterClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterClickListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnClusterClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterClickListener;)V"), __args);
			// KeepAlive covers the listener wrapper only for the duration of this call.
			GC.KeepAlive (listener);
		}

		// Cached delegate for the setOnClusterInfoWindowClickListener callback, created on first
		// request.
		static Delegate cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_;
		static Delegate GetSetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_Handler ()
		{
			if (cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ == null)
				cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_);
			return cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_;
		}

		// Wraps the borrowed listener handle as IOnClusterInfoWindowClickListener before calling
		// the virtual setter.
		static void n_SetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Clustering.ClusterManager.IOnClusterInfoWindowClickListener listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.ClusterManager.IOnClusterInfoWindowClickListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnClusterInfoWindowClickListener (listener);
		}

		static IntPtr id_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='setOnClusterInfoWindowClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterInfoWindowClickListener']]"
		[Register ("setOnClusterInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowClickListener;)V", "GetSetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_Handler")]
		public virtual unsafe void SetOnClusterInfoWindowClickListener (global::Android.Gms.Clustering.ClusterManager.IOnClusterInfoWindowClickListener listener)
		{
			// Passes the info-window listener to Java by its wrapper's handle, with the same
			// dispatch choice as the other setters.
			if (id_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ == IntPtr.Zero)
				id_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnClusterInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowClickListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnClusterInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowClickListener;)V"), __args);
			// Keeps the listener wrapper alive until the Java call has read its handle.
			GC.KeepAlive (listener);
		}

		// Cached delegate for the setOnClusterItemClickListener callback, created on first
		// request.
		static Delegate cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_;
		static Delegate GetSetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_Handler ()
		{
			if (cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ == null)
				cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_);
			return cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_;
		}

		// Wraps the borrowed listener handle as IOnClusterItemClickListener and forwards it to the
		// virtual setter.
		static void n_SetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Clustering.ClusterManager.IOnClusterItemClickListener listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.ClusterManager.IOnClusterItemClickListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnClusterItemClickListener (listener);
		}

		static IntPtr id_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='setOnClusterItemClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterItemClickListener']]"
		[Register ("setOnClusterItemClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemClickListener;)V", "GetSetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_Handler")]
		public virtual unsafe void SetOnClusterItemClickListener (global::Android.Gms.Clustering.ClusterManager.IOnClusterItemClickListener listener)
		{
			// Passes the item click listener to Java by its wrapper's handle.
			if (id_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ == IntPtr.Zero)
				id_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnClusterItemClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemClickListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnClusterItemClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemClickListener;)V"), __args);
			// Keeps the listener wrapper alive until the call returns.
			GC.KeepAlive (listener);
		}

		// Cached delegate for the setOnClusterItemInfoWindowClickListener callback, created on
		// first request.
		static Delegate cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_;
		static Delegate GetSetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_Handler ()
		{
			if (cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ == null)
				cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_);
			return cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_;
		}

		// Wraps the borrowed listener handle as IOnClusterItemInfoWindowClickListener and forwards
		// it to the virtual setter.
		static void n_SetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnClusterItemInfoWindowClickListener (listener);
		}

		static IntPtr id_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='setOnClusterItemInfoWindowClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterItemInfoWindowClickListener']]"
		[Register ("setOnClusterItemInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowClickListener;)V", "GetSetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_Handler")]
		public virtual unsafe void SetOnClusterItemInfoWindowClickListener (global::Android.Gms.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener listener)
		{
			// Passes the item info-window listener to Java by its wrapper's handle.
			if (id_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ == IntPtr.Zero)
				id_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnClusterItemInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowClickListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnClusterItemInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowClickListener;)V"), __args);
			// Keeps the listener wrapper alive until the Java call has finished with its handle.
			GC.KeepAlive (listener);
		}

		// Cached delegate for the shouldRenderAsCluster callback, created on first request.
		static Delegate cb_shouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_;
		static Delegate GetShouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_Handler ()
		{
			if (cb_shouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_ == null)
				cb_shouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ShouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_);
			return cb_shouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_;
		}

		// The bool the override returns is what Java receives as the answer for this cluster.
		static bool n_ShouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cluster)
		{
			global::Android.Gms.Clustering.View.DefaultClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Clustering.ICluster cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.ICluster> (native_cluster, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ShouldRenderAsCluster (cluster);
			return __ret;
		}

		static IntPtr id_shouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='shouldRenderAsCluster' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.Cluster']]"
		[Register ("shouldRenderAsCluster", "(Lcom/google/maps/android/clustering/Cluster;)Z", "GetShouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_Handler")]
		protected virtual unsafe bool ShouldRenderAsCluster (global::Android.Gms.Clustering.ICluster cluster)
		{
			// Calls Java shouldRenderAsCluster, signature
			// (Lcom/google/maps/android/clustering/Cluster;)Z, and returns its boolean. Protected
			// and virtual, so a subclass can decide per cluster, and Java reaches that decision
			// through the callback above.
			if (id_shouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_ == IntPtr.Zero)
				id_shouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_ = JNIEnv.GetMethodID (class_ref, "shouldRenderAsCluster", "(Lcom/google/maps/android/clustering/Cluster;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (cluster);
			bool __ret;
			// Virtual call for the exact type, nonvirtual on ThresholdClass for a subclass, so a
			// base call from an override reaches the Java logic instead of recursing.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_shouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "shouldRenderAsCluster", "(Lcom/google/maps/android/clustering/Cluster;)Z"), __args);
			// Keeps the cluster wrapper alive until the call that reads its handle has returned.
			GC.KeepAlive (cluster);
			return __ret;
		}
	}
}
