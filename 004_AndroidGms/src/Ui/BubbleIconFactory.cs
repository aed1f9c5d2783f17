/*
 * Binds the Java class com/google/maps/android/ui/BubbleIconFactory so C# can create one and hold
 * it as a Java.Lang.Object. Its only shown behavior is construction, which creates the Java object
 * over JNI and attaches the handle to this wrapper.
 */
using Android.Runtime;
using System;
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;

namespace Android.Gms.Ui {

	[Obsolete ("This class is obsoleted in this android platform")]
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.ui']/class[@name='BubbleIconFactory']"
	[Register ("com/google/maps/android/ui/BubbleIconFactory", DoNotGenerateAcw = true)]
	public class BubbleIconFactory : Object {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/google/maps/android/ui/BubbleIconFactory", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (BubbleIconFactory); }
		}

		protected BubbleIconFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.ui']/class[@name='BubbleIconFactory']/constructor[@name='BubbleIconFactory' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BubbleIconFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, the Java object already exists, and creating
			// another would replace it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own Java type, built by its
				// no-argument constructor rather than through the cached BubbleIconFactory
				// constructor ID.
				if (GetType () != typeof (BubbleIconFactory)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor ID is looked up once and reused by later constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}
