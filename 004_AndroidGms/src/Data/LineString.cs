/*
 * Gives the Java LineString class a managed peer derived from Java.Lang.Object. It has a static
 * peer-member table keyed by its JNI name and a protected constructor for wrapping instances the
 * Java side already holds.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='LineString']"
	[global::Android.Runtime.Register ("com/google/maps/android/data/LineString", DoNotGenerateAcw=true)]
	public class LineString : global::Java.Lang.Object {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/LineString", typeof (LineString));

		/// <summary>
		/// Internal static accessor for the Java class handle.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the per-class table so the base resolves members against LineString.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists.
		/// </summary>
		protected LineString (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
