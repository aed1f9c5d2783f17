using System;
using Android.Runtime;

namespace Android.Gms.Data {
	/// <summary>
	/// A Java object handed over as a Geometry with no more specific wrapper is wrapped by
	/// IGeometryInvoker, named in the connector below.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.maps.android.data']/interface[@name='Geometry']"
	[Register ("com/google/maps/android/data/Geometry", "", "Android.Gms.Data.IGeometryInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public partial interface IGeometry : IJavaObject, IDisposable {
		string GeometryType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/interface[@name='Geometry']/method[@name='getGeometryType' and count(parameter)=0]"
			[Register ("getGeometryType", "()Ljava/lang/String;", "GetGetGeometryTypeHandler:Android.Gms.Data.IGeometryInvoker, RenroDor.Android.Maps.Utils")] get;
		}

		/// <summary>
		/// Java getGeometryObject. Its result type is the type parameter T, so it comes back as a
		/// plain Java object.
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/interface[@name='Geometry']/method[@name='getGeometryObject' and count(parameter)=0]"
		[Register ("getGeometryObject", "()Ljava/lang/Object;", "GetGeometryJavaObjectHandler:Android.Gms.Data.IGeometryInvoker, RenroDor.Android.Maps.Utils")]
		global::Java.Lang.Object GeometryJavaObject ();
	}
}
