using System;
using Android.Runtime;

namespace Android.Gms.Data.GeoJson {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.maps.android.data.geojson']/interface[@name='GeoJsonStyle']"
	[Register ("com/google/maps/android/data/geojson/GeoJsonStyle", "", "Android.Gms.Data.GeoJson.IGeoJsonStyleInvoker")]
	public partial interface IGeoJsonStyle : IJavaObject, IDisposable {
		/// <summary>
		/// isVisible and setVisible are bound as one property.
		/// </summary>
		bool Visible {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/interface[@name='GeoJsonStyle']/method[@name='isVisible' and count(parameter)=0]"
			[Register ("isVisible", "()Z", "GetIsVisibleHandler:Android.Gms.Data.GeoJson.IGeoJsonStyleInvoker, RenroDor.Android.Maps.Utils")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/interface[@name='GeoJsonStyle']/method[@name='setVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setVisible", "(Z)V", "GetSetVisible_ZHandler:Android.Gms.Data.GeoJson.IGeoJsonStyleInvoker, RenroDor.Android.Maps.Utils")] set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/interface[@name='GeoJsonStyle']/method[@name='getGeometryType' and count(parameter)=0]"
		[Register ("getGeometryType", "()[Ljava/lang/String;", "GetGetGeometryTypeHandler:Android.Gms.Data.GeoJson.IGeoJsonStyleInvoker, RenroDor.Android.Maps.Utils")]
		string[] GetGeometryType ();
	}
}
