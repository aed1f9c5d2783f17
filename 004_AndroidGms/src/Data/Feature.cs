using System;
using Android.Runtime;

namespace Android.Gms.Data {
	/// <summary>
	/// Java Feature extends java.util.Observable, so the wrapper derives from the Observable binding.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Feature']"
	[global::Android.Runtime.Register ("com/google/maps/android/data/Feature", DoNotGenerateAcw=true)]
	public class Feature : global::Java.Util.Observable {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/Feature", typeof (Feature));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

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
		protected Feature (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
