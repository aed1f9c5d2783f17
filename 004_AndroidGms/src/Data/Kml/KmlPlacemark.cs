/*
 * Wraps the Java KmlPlacemark class, which the managed hierarchy places under Feature and so under
 * the Observable binding. Its own peer table and overrides make calls resolve to KmlPlacemark, not
 * to the base class.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Data.Kml {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlPlacemark']"
	[global::Android.Runtime.Register ("com/google/maps/android/data/kml/KmlPlacemark", DoNotGenerateAcw=true)]
	public class KmlPlacemark : global::Android.Gms.Data.Feature {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/kml/KmlPlacemark", typeof (KmlPlacemark));

		/// <summary>
		/// The new modifier hides Feature.class_ref, giving this class's handle instead of the base
		/// one.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports KmlPlacemark as the managed peer type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists.
		/// </summary>
		protected KmlPlacemark (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
