/*
 * Lets managed code drive a Java ClusterRenderer that it holds only as a handle, and lets Java
 * call into a managed IClusterRenderer. For outgoing calls, each public method looks up its JNI
 * method ID against class_ref on first use, caches that ID in an instance field, and calls the
 * Java method on Handle. For incoming calls, the runtime asks a Get...Handler method, named in the
 * interface's Register attributes, for a delegate. That delegate runs the matching n_ method,
 * which finds the managed peer and calls the interface method on it. Outgoing calls depend on
 * class_ref, which the constructor sets and Dispose clears.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Clustering.View {
	/// <summary>
	/// Wraps a Java object known only as implementing ClusterRenderer. Method IDs are looked up on
	/// the instance's own class and kept per instance.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/maps/android/clustering/view/ClusterRenderer", DoNotGenerateAcw=true)]
	internal class IClusterRendererInvoker : global::Java.Lang.Object, IClusterRenderer {
		/// <summary>
		/// The interface class, looked up once when the type is initialized and used only by
		/// Validate. Method IDs are looked up on class_ref instead.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/maps/android/clustering/view/ClusterRenderer");

		/// <summary>
		/// Global reference to the runtime class of the wrapped instance, released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Reports the wrapped object's own class as captured by the constructor. It is IntPtr.Zero
		/// once the instance is disposed.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IClusterRendererInvoker); }
		}

		/// <summary>
		/// Returns an existing managed peer for the handle or wraps it. The transfer value decides
		/// whether the wrapper or the caller keeps ownership of the handle.
		/// </summary>
		public static IClusterRenderer GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IClusterRenderer> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Any object whose class implements ClusterRenderer passes. Otherwise the exception
			// names the object's actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.maps.android.clustering.view.ClusterRenderer"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Keeps a repeated Dispose from deleting the same global reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			// Called last, so the class reference is released before the base class lets go of the
			// instance.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor, so a handle of the wrong type throws before
		/// ownership is taken.
		/// </summary>
		public IClusterRendererInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only until the current JNI
			// frame ends.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// The global reference keeps the class valid for every later lazy GetMethodID call,
			// until Dispose.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Built on the first request and reused afterwards. Holding it in a static field keeps the
		/// delegate reachable for as long as Java may call through it.
		/// </summary>
		static Delegate cb_onAdd;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on IClusterRenderer.OnAdd. The runtime calls it to
		/// obtain the callback that routes Java's onAdd to n_OnAdd for a managed implementation.
		/// </summary>
		static Delegate GetOnAddHandler ()
		{
			if (cb_onAdd == null)
				cb_onAdd = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAdd);
			return cb_onAdd;
		}

		/// <summary>
		/// Entry point from Java. native__this is found or wrapped as its managed peer with
		/// DoNotTransfer, because that reference belongs to the JNI caller.
		/// </summary>
		static void n_OnAdd (IntPtr jnienv, IntPtr native__this)
		{
			IClusterRenderer __this = global::Java.Lang.Object.GetObject<IClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the interface, so any managed class implementing IClusterRenderer
			// receives the call.
			__this.OnAdd ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance because it is looked up on this object's own class. Zero means it
		/// has not been looked up yet.
		/// </summary>
		IntPtr id_onAdd;
		public void OnAdd ()
		{
			// The lookup happens only on the first call. It needs class_ref, which the constructor
			// has already set.
			if (id_onAdd == IntPtr.Zero)
				id_onAdd = JNIEnv.GetMethodID (class_ref, "onAdd", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onAdd);
		}

		static Delegate cb_onClustersChanged_Ljava_util_Set_;
#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for onClustersChanged in the same way as GetOnAddHandler.
		/// </summary>
		static Delegate GetOnClustersChanged_Ljava_util_Set_Handler ()
		{
			if (cb_onClustersChanged_Ljava_util_Set_ == null)
				cb_onClustersChanged_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClustersChanged_Ljava_util_Set_);
			return cb_onClustersChanged_Ljava_util_Set_;
		}

		static void n_OnClustersChanged_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clusters)
		{
			IClusterRenderer __this = global::Java.Lang.Object.GetObject<IClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java set as an ICollection without taking ownership, so the
			// reference stays the JNI caller's to release.
			global::System.Collections.ICollection clusters = JavaSet.FromJniHandle (native_clusters, JniHandleOwnership.DoNotTransfer);
			// The managed implementation receives the wrapped set and not a copy made here.
			__this.OnClustersChanged (clusters);
		}
#pragma warning restore 0169

		IntPtr id_onClustersChanged_Ljava_util_Set_;
		/// <summary>
		/// Converts the managed collection into a Java set handle, passes it to onClustersChanged,
		/// and releases that handle afterwards.
		/// </summary>
		public void OnClustersChanged (global::System.Collections.ICollection clusters)
		{
			// First call only. The signature string must match the Java method exactly, or
			// GetMethodID finds nothing.
			if (id_onClustersChanged_Ljava_util_Set_ == IntPtr.Zero)
				id_onClustersChanged_Ljava_util_Set_ = JNIEnv.GetMethodID (class_ref, "onClustersChanged", "(Ljava/util/Set;)V");
			// The set is a temporary local reference owned by this call.
			IntPtr native_clusters = JavaSet.ToLocalJniHandle (clusters);
			try {
				JNIEnv.CallVoidMethod (Handle, id_onClustersChanged_Ljava_util_Set_, new JValue (native_clusters));
			} finally {
				// Runs even when the Java call throws, so the local reference is released on every
				// path.
				JNIEnv.DeleteLocalRef (native_clusters);
				// Keeps clusters reachable until after the Java call returns, so the managed
				// collection cannot be collected while Java is still using its handle.
				GC.KeepAlive (clusters);
			}
		}

		static Delegate cb_onRemove;
#pragma warning disable 0169
		/// <summary>
		/// Caches the callback that routes Java's onRemove to n_OnRemove.
		/// </summary>
		static Delegate GetOnRemoveHandler ()
		{
			if (cb_onRemove == null)
				cb_onRemove = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRemove);
			return cb_onRemove;
		}

		static void n_OnRemove (IntPtr jnienv, IntPtr native__this)
		{
			// The peer is looked up without taking ownership of the caller's reference.
			IClusterRenderer __this = global::Java.Lang.Object.GetObject<IClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRemove ();
		}
#pragma warning restore 0169

		IntPtr id_onRemove;
		public void OnRemove ()
		{
			// Looked up once per instance and then reused for every later call.
			if (id_onRemove == IntPtr.Zero)
				id_onRemove = JNIEnv.GetMethodID (class_ref, "onRemove", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onRemove);
		}

		static Delegate cb_setAnimation_Z;
#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for setAnimation. The delegate type carries a bool because the JNI
		/// signature is (Z)V.
		/// </summary>
		static Delegate GetSetAnimation_ZHandler ()
		{
			if (cb_setAnimation_Z == null)
				cb_setAnimation_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAnimation_Z);
			return cb_setAnimation_Z;
		}

		static void n_SetAnimation_Z (IntPtr jnienv, IntPtr native__this, bool animate)
		{
			// Resolves the managed peer before passing the Java boolean through unchanged.
			IClusterRenderer __this = global::Java.Lang.Object.GetObject<IClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAnimation (animate);
		}
#pragma warning restore 0169

		IntPtr id_setAnimation_Z;
		public void SetAnimation (bool animate)
		{
			// Same lazy lookup as the other methods, keyed to the (Z)V signature.
			if (id_setAnimation_Z == IntPtr.Zero)
				id_setAnimation_Z = JNIEnv.GetMethodID (class_ref, "setAnimation", "(Z)V");
			// JValue carries the bool as the single Z argument that the signature expects.
			JNIEnv.CallVoidMethod (Handle, id_setAnimation_Z, new JValue (animate));
		}

		static Delegate cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_;
#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for setOnClusterClickListener.
		/// </summary>
		static Delegate GetSetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_Handler ()
		{
			if (cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ == null)
				cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_);
			return cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_;
		}

		static void n_SetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			IClusterRenderer __this = global::Java.Lang.Object.GetObject<IClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener arrives as a raw handle and is wrapped without taking ownership. A Java
			// listener with no managed peer gets the invoker named on IOnClusterClickListener.
			global::Android.Gms.Clustering.ClusterManager.IOnClusterClickListener listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.ClusterManager.IOnClusterClickListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnClusterClickListener (listener);
		}
#pragma warning restore 0169

		IntPtr id_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_;
		public void SetOnClusterClickListener (global::Android.Gms.Clustering.ClusterManager.IOnClusterClickListener listener)
		{
			if (id_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ == IntPtr.Zero)
				id_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnClusterClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterClickListener;)V");
			// JValue passes the listener's JNI handle as the single object argument.
			JNIEnv.CallVoidMethod (Handle, id_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_, new JValue (listener));
			// Keeps the managed listener, and with it the handle, alive until Java has received
			// it.
			GC.KeepAlive (listener);
		}

		static Delegate cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_;
#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for setOnClusterInfoWindowClickListener.
		/// </summary>
		static Delegate GetSetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_Handler ()
		{
			if (cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ == null)
				cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_);
			return cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_;
		}

		static void n_SetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			IClusterRenderer __this = global::Java.Lang.Object.GetObject<IClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming listener handle without taking ownership, as in the cluster click
			// handler.
			global::Android.Gms.Clustering.ClusterManager.IOnClusterInfoWindowClickListener listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.ClusterManager.IOnClusterInfoWindowClickListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnClusterInfoWindowClickListener (listener);
		}
#pragma warning restore 0169

		IntPtr id_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_;
		public void SetOnClusterInfoWindowClickListener (global::Android.Gms.Clustering.ClusterManager.IOnClusterInfoWindowClickListener listener)
		{
			if (id_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ == IntPtr.Zero)
				id_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnClusterInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowClickListener;)V");
			JNIEnv.CallVoidMethod (Handle, id_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_, new JValue (listener));
			// Keeps the listener alive across the Java call.
			GC.KeepAlive (listener);
		}

		static Delegate cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_;
#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for setOnClusterItemClickListener.
		/// </summary>
		static Delegate GetSetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_Handler ()
		{
			if (cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ == null)
				cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_);
			return cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_;
		}

		static void n_SetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			IClusterRenderer __this = global::Java.Lang.Object.GetObject<IClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The item click listener is wrapped without ownership, so the caller's reference is
			// left as it was.
			global::Android.Gms.Clustering.ClusterManager.IOnClusterItemClickListener listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.ClusterManager.IOnClusterItemClickListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnClusterItemClickListener (listener);
		}
#pragma warning restore 0169

		IntPtr id_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_;
		public void SetOnClusterItemClickListener (global::Android.Gms.Clustering.ClusterManager.IOnClusterItemClickListener listener)
		{
			if (id_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ == IntPtr.Zero)
				id_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnClusterItemClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemClickListener;)V");
			// Passes the listener's handle through JValue to setOnClusterItemClickListener.
			JNIEnv.CallVoidMethod (Handle, id_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_, new JValue (listener));
			// Prevents the listener from being collected before the call returns.
			GC.KeepAlive (listener);
		}

		static Delegate cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_;
#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for setOnClusterItemInfoWindowClickListener, the last of the eight
		/// incoming routes.
		/// </summary>
		static Delegate GetSetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_Handler ()
		{
			if (cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ == null)
				cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_);
			return cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_;
		}

		static void n_SetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			IClusterRenderer __this = global::Java.Lang.Object.GetObject<IClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The item info-window listener is wrapped without taking ownership of its reference.
			global::Android.Gms.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnClusterItemInfoWindowClickListener (listener);
		}
#pragma warning restore 0169

		IntPtr id_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_;
		public void SetOnClusterItemInfoWindowClickListener (global::Android.Gms.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener listener)
		{
			// Lazy, per-instance lookup, as in every outgoing method of this class.
			if (id_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ == IntPtr.Zero)
				id_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnClusterItemInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowClickListener;)V");
			JNIEnv.CallVoidMethod (Handle, id_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_, new JValue (listener));
			// Keeps the listener reachable until Java has the handle.
			GC.KeepAlive (listener);
		}
	}
}
