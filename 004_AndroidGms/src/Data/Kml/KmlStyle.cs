/*
 * Managed peer for the Java KmlStyle class, holding only what the runtime uses to locate the Java
 * class and wrap an existing instance.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Data.Kml {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlStyle']"
	[global::Android.Runtime.Register ("com/google/maps/android/data/kml/KmlStyle", DoNotGenerateAcw=true)]
	public class KmlStyle : global::Java.Lang.Object {
		/// <summary>
		/// There is one static table per class, and the JniPeerMembers, ThresholdClass and
		/// class_ref members all read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/kml/KmlStyle", typeof (KmlStyle));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The type handed back matches the typeof(KmlStyle) passed to the table above.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists.
		/// </summary>
		protected KmlStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
