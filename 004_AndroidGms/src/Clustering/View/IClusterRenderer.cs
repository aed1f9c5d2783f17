using System;
using Android.Runtime;

namespace Android.Gms.Clustering.View {
	/// <summary>
	/// The members of the Java ClusterRenderer interface, all of which DefaultClusterRenderer
	/// implements.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.maps.android.clustering.view']/interface[@name='ClusterRenderer']"
	[Register ("com/google/maps/android/clustering/view/ClusterRenderer", "", "Android.Gms.Clustering.View.IClusterRendererInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.google.maps.android.clustering.ClusterItem"})]
	public partial interface IClusterRenderer : IJavaObject, IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/interface[@name='ClusterRenderer']/method[@name='onAdd' and count(parameter)=0]"
		[Register ("onAdd", "()V", "GetOnAddHandler:Android.Gms.Clustering.View.IClusterRendererInvoker, RenroDor.Android.Maps.Utils")]
		void OnAdd ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/interface[@name='ClusterRenderer']/method[@name='onClustersChanged' and count(parameter)=1 and parameter[1][@type='java.util.Set&lt;? extends com.google.maps.android.clustering.Cluster&lt;T&gt;&gt;']]"
		[Register ("onClustersChanged", "(Ljava/util/Set;)V", "GetOnClustersChanged_Ljava_util_Set_Handler:Android.Gms.Clustering.View.IClusterRendererInvoker, RenroDor.Android.Maps.Utils")]
		void OnClustersChanged (global::System.Collections.ICollection clusters);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/interface[@name='ClusterRenderer']/method[@name='onRemove' and count(parameter)=0]"
		[Register ("onRemove", "()V", "GetOnRemoveHandler:Android.Gms.Clustering.View.IClusterRendererInvoker, RenroDor.Android.Maps.Utils")]
		void OnRemove ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/interface[@name='ClusterRenderer']/method[@name='setAnimation' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAnimation", "(Z)V", "GetSetAnimation_ZHandler:Android.Gms.Clustering.View.IClusterRendererInvoker, RenroDor.Android.Maps.Utils")]
		void SetAnimation (bool animate);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/interface[@name='ClusterRenderer']/method[@name='setOnClusterClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterClickListener&lt;T&gt;']]"
		[Register ("setOnClusterClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterClickListener;)V", "GetSetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_Handler:Android.Gms.Clustering.View.IClusterRendererInvoker, RenroDor.Android.Maps.Utils")]
		void SetOnClusterClickListener (global::Android.Gms.Clustering.ClusterManager.IOnClusterClickListener listener);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/interface[@name='ClusterRenderer']/method[@name='setOnClusterInfoWindowClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterInfoWindowClickListener&lt;T&gt;']]"
		[Register ("setOnClusterInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowClickListener;)V", "GetSetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_Handler:Android.Gms.Clustering.View.IClusterRendererInvoker, RenroDor.Android.Maps.Utils")]
		void SetOnClusterInfoWindowClickListener (global::Android.Gms.Clustering.ClusterManager.IOnClusterInfoWindowClickListener listener);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/interface[@name='ClusterRenderer']/method[@name='setOnClusterItemClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterItemClickListener&lt;T&gt;']]"
		[Register ("setOnClusterItemClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemClickListener;)V", "GetSetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_Handler:Android.Gms.Clustering.View.IClusterRendererInvoker, RenroDor.Android.Maps.Utils")]
		void SetOnClusterItemClickListener (global::Android.Gms.Clustering.ClusterManager.IOnClusterItemClickListener listener);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/interface[@name='ClusterRenderer']/method[@name='setOnClusterItemInfoWindowClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterItemInfoWindowClickListener&lt;T&gt;']]"
		[Register ("setOnClusterItemInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowClickListener;)V", "GetSetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_Handler:Android.Gms.Clustering.View.IClusterRendererInvoker, RenroDor.Android.Maps.Utils")]
		void SetOnClusterItemInfoWindowClickListener (global::Android.Gms.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener listener);
	}
}
