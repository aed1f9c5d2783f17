using System;
using Android.Runtime;

namespace Android.Gms.Clustering {
	/// <summary>
	/// Wraps a Java object known only as implementing com.google.maps.android.clustering.Cluster.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/maps/android/clustering/Cluster", DoNotGenerateAcw=true)]
	internal class IClusterInvoker : global::Java.Lang.Object, ICluster {
		/// <summary>
		/// Used only by Validate to check the type of incoming handles.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/maps/android/clustering/Cluster");

		/// <summary>
		/// Global reference to the runtime class of the wrapped instance, released in Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IClusterInvoker); }
		}

		public static ICluster GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICluster> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.maps.android.clustering.Cluster"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IClusterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
