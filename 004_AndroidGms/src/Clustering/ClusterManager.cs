/*
 * Gives managed code typed handles for the Java ClusterManager and its four click-listener
 * interfaces, so references to them can cross JNI without exposing any of their methods.
 * ClusterManager resolves its Java class once, through a static peer-members object shared by
 * every instance. Each listener interface names an internal invoker in its Register attribute, and
 * the runtime uses that invoker to wrap a Java listener object when one reaches managed code. Each
 * invoker checks the handle's Java type before wrapping it. It holds a global reference to the
 * object's runtime class while alive and deletes that reference in Dispose before the base class
 * releases the instance.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Clustering {
	/// <summary>
	/// Only the type and its listener interfaces are bound: the other files pass a ClusterManager
	/// to the DefaultClusterRenderer constructor and call nothing on it.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']"
	[global::Android.Runtime.Register ("com/google/maps/android/clustering/ClusterManager", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.google.maps.android.clustering.ClusterItem"})]
	public class ClusterManager : global::Java.Lang.Object {
		// Created once when the type is first used and shared by all instances. It pairs the JNI
		// class name with the managed type, and every class handle and managed type returned below
		// is read from it.
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/clustering/ClusterManager", typeof (ClusterManager));

		// Raw JNI handle of the Java ClusterManager class, read from the shared peer members
		// rather than looked up again on each access.
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		// Handing the base class the shared members ties every instance to the single class lookup
		// made in the static field.
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// ThresholdClass and ThresholdType give the base class the Java class handle and the
		// managed type of this binding. Both come from _members, so they always describe the same
		// class.
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists.
		/// </summary>
		protected ClusterManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The listener interfaces carry no members yet: nothing in this binding calls their
		/// callbacks. DefaultClusterRenderer receives them from Java, so each has an invoker.
		/// </summary>
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.maps.android.clustering']/interface[@name='ClusterManager.OnClusterClickListener']"
		[Register ("com/google/maps/android/clustering/ClusterManager$OnClusterClickListener", "", "Android.Gms.Clustering.ClusterManager/IOnClusterClickListenerInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.google.maps.android.clustering.ClusterItem"})]
		public partial interface IOnClusterClickListener : IJavaObject, IDisposable {
		}

		// Wraps a Java OnClusterClickListener object that has no managed peer. The interface's
		// Register attribute names this class so the runtime can build it from a raw handle.
		[global::Android.Runtime.Register ("com/google/maps/android/clustering/ClusterManager$OnClusterClickListener", DoNotGenerateAcw=true)]
		internal class IOnClusterClickListenerInvoker : global::Java.Lang.Object, IOnClusterClickListener {
			/// <summary>
			/// The interface class, looked up once when the type is initialized and used only by
			/// Validate. It is not the wrapped object's own class.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/maps/android/clustering/ClusterManager$OnClusterClickListener");
			/// <summary>
			/// Global reference to the runtime class of the wrapped object. It is set in the
			/// constructor and zeroed in Dispose, so IntPtr.Zero means it has already been
			/// released.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Reports the wrapped object's own class as captured by the constructor, and
			/// IntPtr.Zero after Dispose.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnClusterClickListenerInvoker); }
			}

			/// <summary>
			/// Returns the existing managed peer for the handle or creates one. The transfer value
			/// decides whether the wrapper or the caller keeps ownership of the handle.
			/// </summary>
			public static IOnClusterClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnClusterClickListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// IsInstanceOf accepts any object whose class implements the listener interface.
				// Anything else throws InvalidCastException naming the actual Java class, so a
				// wrong handle fails here instead of at a later call.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.google.maps.android.clustering.ClusterManager.OnClusterClickListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The check keeps a second Dispose from deleting the same global reference twice,
				// and zeroing the field afterwards keeps that check true.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				// Runs last, so the class reference is gone before the base class releases the
				// instance handle.
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs as the base constructor argument, so a handle of the wrong type throws
			/// before the base class takes ownership of it.
			/// </summary>
			public IOnClusterClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Handle is already set by the base constructor at this point. GetObjectClass
				// returns a local reference that is valid only in the current JNI frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// Promoting the class to a global reference keeps it usable after this constructor
				// returns, until Dispose deletes it.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local copy is no longer needed, and deleting it now stops the JNI local
				// reference table from growing when many listeners are wrapped in one frame.
				JNIEnv.DeleteLocalRef (local_ref);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.maps.android.clustering']/interface[@name='ClusterManager.OnClusterInfoWindowClickListener']"
		[Register ("com/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowClickListener", "", "Android.Gms.Clustering.ClusterManager/IOnClusterInfoWindowClickListenerInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.google.maps.android.clustering.ClusterItem"})]
		public partial interface IOnClusterInfoWindowClickListener : IJavaObject, IDisposable {
		}

		// Same type check and class-reference lifetime as IOnClusterClickListenerInvoker, for the
		// cluster info-window listener. A change to one of the four invokers usually belongs in
		// all of them.
		[global::Android.Runtime.Register ("com/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowClickListener", DoNotGenerateAcw=true)]
		internal class IOnClusterInfoWindowClickListenerInvoker : global::Java.Lang.Object, IOnClusterInfoWindowClickListener {
			/// <summary>
			/// Used only by Validate. Each invoker keeps its own interface class because
			/// IsInstanceOf must test against the exact listener type.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowClickListener");
			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnClusterInfoWindowClickListenerInvoker); }
			}

			public static IOnClusterInfoWindowClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnClusterInfoWindowClickListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Throws before wrapping when the object does not implement
				// OnClusterInfoWindowClickListener.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.google.maps.android.clustering.ClusterManager.OnClusterInfoWindowClickListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Guards against a double delete when Dispose runs more than once.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Type check first, then capture of the object's class as a global reference, in the
			/// same order as the other invokers.
			/// </summary>
			public IOnClusterInfoWindowClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.maps.android.clustering']/interface[@name='ClusterManager.OnClusterItemClickListener']"
		[Register ("com/google/maps/android/clustering/ClusterManager$OnClusterItemClickListener", "", "Android.Gms.Clustering.ClusterManager/IOnClusterItemClickListenerInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.google.maps.android.clustering.ClusterItem"})]
		public partial interface IOnClusterItemClickListener : IJavaObject, IDisposable {
		}

		// Invoker for OnClusterItemClickListener objects that arrive from Java, with the same
		// validation and reference handling as the other three.
		[global::Android.Runtime.Register ("com/google/maps/android/clustering/ClusterManager$OnClusterItemClickListener", DoNotGenerateAcw=true)]
		internal class IOnClusterItemClickListenerInvoker : global::Java.Lang.Object, IOnClusterItemClickListener {
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/maps/android/clustering/ClusterManager$OnClusterItemClickListener");
			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnClusterItemClickListenerInvoker); }
			}

			public static IOnClusterItemClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnClusterItemClickListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// An item click listener handle must implement that exact interface; a handle for
				// a cluster listener fails this check even though it is also a listener.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.google.maps.android.clustering.ClusterManager.OnClusterItemClickListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Releases only a reference this instance still holds.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs before the base constructor, so a rejected handle never becomes owned
			/// by this wrapper.
			/// </summary>
			public IOnClusterItemClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.maps.android.clustering']/interface[@name='ClusterManager.OnClusterItemInfoWindowClickListener']"
		[Register ("com/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowClickListener", "", "Android.Gms.Clustering.ClusterManager/IOnClusterItemInfoWindowClickListenerInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.google.maps.android.clustering.ClusterItem"})]
		public partial interface IOnClusterItemInfoWindowClickListener : IJavaObject, IDisposable {
		}

		// Invoker for OnClusterItemInfoWindowClickListener objects, matching the other three in
		// checks and reference lifetime.
		[global::Android.Runtime.Register ("com/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowClickListener", DoNotGenerateAcw=true)]
		internal class IOnClusterItemInfoWindowClickListenerInvoker : global::Java.Lang.Object, IOnClusterItemInfoWindowClickListener {
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowClickListener");
			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnClusterItemInfoWindowClickListenerInvoker); }
			}

			public static IOnClusterItemInfoWindowClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnClusterItemInfoWindowClickListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Rejects any object whose class does not implement the item info-window listener.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.google.maps.android.clustering.ClusterManager.OnClusterItemInfoWindowClickListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The zero test makes repeated Dispose calls harmless.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Captures the runtime class as a global reference right after validation, then drops
			/// the local reference used to obtain it.
			/// </summary>
			public IOnClusterItemInfoWindowClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
		}
	}
}
