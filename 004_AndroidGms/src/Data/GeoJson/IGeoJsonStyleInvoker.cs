/*
 * Lets .NET code use any Java object that implements the GeoJSON style interface through
 * IGeoJsonStyle. The constructor first checks that the handle is an instance of that interface,
 * then holds a global reference to the object's concrete class, which the property and method use
 * to look up and cache their JNI method IDs on each instance. Dispose releases that global
 * reference. The static n_ handlers work the other way, letting Java call a managed IGeoJsonStyle.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Data.GeoJson {
	[Register ("com/google/maps/android/data/geojson/GeoJsonStyle", DoNotGenerateAcw = true)]
	internal class IGeoJsonStyleInvoker : Java.Lang.Object, IGeoJsonStyle {
		/// <summary>
		/// Class reference for the Java interface, looked up once when the type is initialized and
		/// used only by Validate.
		/// </summary>
		static IntPtr java_class_ref = Android.Runtime.JNIEnv.FindClass ("com/google/maps/android/data/geojson/GeoJsonStyle");

		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned by this instance and freed
		/// in Dispose; unlike the static cb_ delegates, the id_ fields below are per instance
		/// because they are looked up against this class.
		/// </summary>
		IntPtr class_ref;
		static Delegate cb_isVisible;
		static Delegate cb_setVisible_Z;
		IntPtr id_isVisible;
		IntPtr id_setVisible_Z;
		static Delegate cb_getGeometryType;
		IntPtr id_getGeometryType;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IGeoJsonStyleInvoker); }
		}

		public static IGeoJsonStyle GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IGeoJsonStyle> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong type is never wrapped; the
		/// exception names both the actual and the expected Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.google.maps.android.data.geojson.GeoJsonStyle"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Checked and then zeroed, so a second Dispose does not delete the same global
			// reference again.
			if (class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IGeoJsonStyleInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local reference is valid only in the current JNI frame, so it is copied to a
			// global reference and the local one is deleted.
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate GetIsVisibleHandler ()
		{
			if (cb_isVisible == null)
				cb_isVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsVisible);
			return cb_isVisible;
		}

		/// <summary>
		/// Called from Java: maps native__this to the managed IGeoJsonStyle and returns its Visible
		/// value.
		/// </summary>
		static bool n_IsVisible (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<IGeoJsonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Visible;
		}

		static Delegate GetSetVisible_ZHandler ()
		{
			if (cb_setVisible_Z == null)
				cb_setVisible_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetVisible_Z);
			return cb_setVisible_Z;
		}

		static void n_SetVisible_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = Java.Lang.Object.GetObject<IGeoJsonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Visible = p0;
		}

		/// <summary>
		/// The getter calls Java isVisible and the setter calls setVisible, each looking up its
		/// method ID on first use.
		/// </summary>
		public bool Visible {
			get {
				if (id_isVisible == IntPtr.Zero)
					id_isVisible = Android.Runtime.JNIEnv.GetMethodID (class_ref, "isVisible", "()Z");
				return Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_isVisible);
			}
			set {
				if (id_setVisible_Z == IntPtr.Zero)
					id_setVisible_Z = Android.Runtime.JNIEnv.GetMethodID (class_ref, "setVisible", "(Z)V");
				Android.Runtime.JValue[] __args = new Android.Runtime.JValue [1];
				__args [0] = new Android.Runtime.JValue (value);
				Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_setVisible_Z, __args);
			}
		}

		static Delegate GetGetGeometryTypeHandler ()
		{
			if (cb_getGeometryType == null)
				cb_getGeometryType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGeometryType);
			return cb_getGeometryType;
		}

		static IntPtr n_GetGeometryType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<IGeoJsonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed string array into a new Java array, which is returned to the Java
			// caller.
			return Android.Runtime.JNIEnv.NewArray (__this.GetGeometryType ());
		}

		public string[] GetGeometryType ()
		{
			if (id_getGeometryType == IntPtr.Zero)
				id_getGeometryType = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getGeometryType", "()[Ljava/lang/String;");
			// The Java array is converted to string[], and TransferLocalRef hands over its local
			// reference so it is released after the conversion.
			return (string[]) Android.Runtime.JNIEnv.GetArray (Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getGeometryType), JniHandleOwnership.TransferLocalRef, typeof (string));
		}
	}
}
