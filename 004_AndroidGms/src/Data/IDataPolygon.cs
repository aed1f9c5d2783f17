using Android.Runtime;

namespace Android.Gms.Data {
	/// <summary>
	/// Java DataPolygon extends Geometry, so GeometryType and GeometryJavaObject come from
	/// IGeometry.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.maps.android.data']/interface[@name='DataPolygon']"
	[Register ("com/google/maps/android/data/DataPolygon", "", "Android.Gms.Data.IDataPolygonInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public partial interface IDataPolygon : global::Android.Gms.Data.IGeometry {
		global::System.Collections.Generic.IList<global::System.Collections.Generic.IList<global::Android.Gms.Maps.Model.LatLng>> InnerBoundaryCoordinates {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/interface[@name='DataPolygon']/method[@name='getInnerBoundaryCoordinates' and count(parameter)=0]"
			[Register ("getInnerBoundaryCoordinates", "()Ljava/util/List;", "GetGetInnerBoundaryCoordinatesHandler:Android.Gms.Data.IDataPolygonInvoker, RenroDor.Android.Maps.Utils")] get;
		}

		global::System.Collections.Generic.IList<global::Android.Gms.Maps.Model.LatLng> OuterBoundaryCoordinates {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/interface[@name='DataPolygon']/method[@name='getOuterBoundaryCoordinates' and count(parameter)=0]"
			[Register ("getOuterBoundaryCoordinates", "()Ljava/util/List;", "GetGetOuterBoundaryCoordinatesHandler:Android.Gms.Data.IDataPolygonInvoker, RenroDor.Android.Maps.Utils")] get;
		}
	}
}
