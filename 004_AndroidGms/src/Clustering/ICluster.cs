using System;
using Android.Runtime;

namespace Android.Gms.Clustering {
	/// <summary>
	/// DefaultClusterRenderer receives clusters from Java as this interface. The Java classes behind
	/// them are not bound, so they are wrapped by IClusterInvoker.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.maps.android.clustering']/interface[@name='Cluster']"
	[Register ("com/google/maps/android/clustering/Cluster", "", "Android.Gms.Clustering.IClusterInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.google.maps.android.clustering.ClusterItem"})]
	public partial interface ICluster : IJavaObject, IDisposable {
	}
}
