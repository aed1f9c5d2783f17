/*
 * Wraps a Java map object so managed code can call its key lookup, its two put forms and putAll
 * through JNI, and so Java can call back into managed subclasses that override them. Each bound
 * method resolves its Java method ID once and caches it in a static field. It then packs arguments
 * into a stack-allocated JValue array and calls Java, virtually for an exact instance or
 * nonvirtually on the bound class for a managed subclass. Each n_ static is the reverse path: Java
 * calls it with raw handles, it wraps them as managed objects, invokes the virtual member and
 * hands the result back as a local reference. The cb_ fields cache the delegates for those
 * callbacks.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.Util;

namespace Android.Gms.Data.GeoJson
{
    [Register("com/google/maps/android/data/geojson/BiMultiMap", DoNotGenerateAcw = true)]
    [Java.Interop.JavaTypeParameters(new[] { "K" })]
    public class BiMultiMap : HashMap
    {
        // Starts as IntPtr.Zero and is filled by JNIEnv.FindClass on the first read of class_ref;
        // later reads reuse the stored class reference instead of looking the class up again.
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/google/maps/android/data/geojson/BiMultiMap", ref java_class_handle);
            }
        }

        // Tells the base Java.Lang.Object which Java class this wrapper binds, so nonvirtual calls
        // below can target this class's own implementation.
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(BiMultiMap); }
        }

        // Used by the runtime to wrap a Java instance that already exists; transfer decides
        // whether this wrapper takes over the incoming reference or leaves it to the caller.
        protected BiMultiMap(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }


        static IntPtr id_ctor;
        [Register(".ctor", "()V", "")]
        public unsafe BiMultiMap() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the Java peer already exists, for example when Java created
            // the object and the runtime is building its managed wrapper, so a second Java
            // instance must not be created.
            if (Handle != IntPtr.Zero)
                return;

            // For a managed subclass, the Java instance must be created from the subclass's own
            // Java type so that Java calls reach the managed overrides; GetType() rather than
            // class_ref names that type.
            if (GetType() != typeof(BiMultiMap))
            {
                SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V");
                return;
            }

            // Only the exact type reaches this point; the constructor ID is looked up once and
            // reused by every later instance.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
        }

        static Delegate cb_getKey_Ljava_lang_Object_;
#pragma warning disable 0169
        // Builds the delegate that Java uses to reach n_GetKey_Ljava_lang_Object_ on the first
        // request and returns the same delegate on later requests.
        static Delegate GetGetKey_Ljava_lang_Object_Handler()
        {
            if (cb_getKey_Ljava_lang_Object_ == null)
                cb_getKey_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetKey_Ljava_lang_Object_);
            return cb_getKey_Ljava_lang_Object_;
        }

        // Entry point when Java calls getKey on an object whose managed type overrides GetKey:
        // both handles are wrapped without taking ownership, and the managed result is returned as
        // a new local reference that Java then owns.
        static IntPtr n_GetKey_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            var __this = GetObject<BiMultiMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var value = GetObject<Java.Lang.Object>(native_value, JniHandleOwnership.DoNotTransfer);
            var __ret = JNIEnv.ToLocalJniHandle(__this.GetKey(value));
            return __ret;
        }
#pragma warning restore 0169

        static IntPtr id_getKey_Ljava_lang_Object_;
        [Register("getKey", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetGetKey_Ljava_lang_Object_Handler")]
        public virtual unsafe Java.Lang.Object GetKey(Java.Lang.Object value)
        {
            // The ID is resolved against class_ref, so it is valid only for the virtual call on an
            // exact instance; the subclass branch looks its ID up again on every call.
            if (id_getKey_Ljava_lang_Object_ == IntPtr.Zero)
                id_getKey_Ljava_lang_Object_ = JNIEnv.GetMethodID(class_ref, "getKey", "(Ljava/lang/Object;)Ljava/lang/Object;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(value);
            Java.Lang.Object __rm;
            // An exact instance is called virtually. A managed subclass is called nonvirtually on
            // ThresholdClass, because a virtual call could dispatch back into the managed override
            // and recurse without end.
            if (GetType() == ThresholdType)
                __rm = GetObject<Java.Lang.Object>(
                    JNIEnv.CallObjectMethod(
                        Handle, id_getKey_Ljava_lang_Object_,
                        __args),
                    JniHandleOwnership.TransferLocalRef);
            else
                __rm = GetObject<Java.Lang.Object>(
                    JNIEnv.CallNonvirtualObjectMethod(
                        Handle,
                        ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getKey", "(Ljava/lang/Object;)Ljava/lang/Object;"),
                        __args),
                    JniHandleOwnership.TransferLocalRef);
            // Keeps the managed argument reachable until the Java call has returned, so its Java
            // peer cannot be collected while Java still uses it.
            GC.KeepAlive(value);
            return __rm;
        }

        static Delegate cb_put_Ljava_lang_Object_Ljava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetPut_Ljava_lang_Object_Ljava_lang_Object_Handler()
        {
            if (cb_put_Ljava_lang_Object_Ljava_lang_Object_ == null)
                cb_put_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Put_Ljava_lang_Object_Ljava_lang_Object_);
            return cb_put_Ljava_lang_Object_Ljava_lang_Object_;
        }

        static IntPtr n_Put_Ljava_lang_Object_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
        {
            var __this = GetObject<BiMultiMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var key = GetObject<Java.Lang.Object>(native_key, JniHandleOwnership.DoNotTransfer);
            var value = GetObject<Java.Lang.Object>(native_value, JniHandleOwnership.DoNotTransfer);
            var __ret = JNIEnv.ToLocalJniHandle(__this.Put(key, value));
            return __ret;
        }
#pragma warning restore 0169

        static IntPtr id_put_Ljava_lang_Object_Ljava_lang_Object_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='BiMultiMap']/method[@name='put' and count(parameter)=2 and parameter[1][@type='K'] and parameter[2][@type='V']]"
        [Register("put", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", "GetPut_Ljava_lang_Object_Ljava_lang_Object_Handler")]
        public override unsafe Java.Lang.Object Put(Java.Lang.Object key, Java.Lang.Object value)
        {
            if (id_put_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
                id_put_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID(class_ref, "put", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");
            // Only the key is turned into a new local reference here; the value is passed through
            // its existing handle, so only native_key is freed after the call.
            IntPtr native_key = JNIEnv.ToLocalJniHandle(key);
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(native_key);
            __args[1] = new JValue(value);
            Java.Lang.Object __rm;
            if (GetType() == ThresholdType)
                __rm = GetObject<Java.Lang.Object>(
                    JNIEnv.CallObjectMethod(
                        Handle, id_put_Ljava_lang_Object_Ljava_lang_Object_,
                        __args),
                    JniHandleOwnership.TransferLocalRef);
            else
                __rm = GetObject<Java.Lang.Object>(
                    JNIEnv.CallNonvirtualObjectMethod(
                        Handle,
                        ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "put", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;"),
                        __args),
                    JniHandleOwnership.TransferLocalRef);
            // Frees the local reference made for the key; without this, repeated puts from a long
            // native frame would fill the JNI local reference table.
            JNIEnv.DeleteLocalRef(native_key);
            GC.KeepAlive(key);
            GC.KeepAlive(value);
            return __rm;
        }

        static Delegate cb_put_Ljava_lang_Object_Ljava_util_Collection_;
#pragma warning disable 0169
        static Delegate GetPut_Ljava_lang_Object_Ljava_util_Collection_Handler()
        {
            if (cb_put_Ljava_lang_Object_Ljava_util_Collection_ == null)
                cb_put_Ljava_lang_Object_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Put_Ljava_lang_Object_Ljava_util_Collection_);
            return cb_put_Ljava_lang_Object_Ljava_util_Collection_;
        }

        static IntPtr n_Put_Ljava_lang_Object_Ljava_util_Collection_(IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_values)
        {
            var __this = GetObject<BiMultiMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var key = GetObject<Java.Lang.Object>(native_key, JniHandleOwnership.DoNotTransfer);
            // The Java collection is exposed to the managed override as an ICollection view
            // without taking ownership of the incoming handle.
            var values = JavaCollection.FromJniHandle(native_values, JniHandleOwnership.DoNotTransfer);
            var __ret = JNIEnv.ToLocalJniHandle(__this.Put(key, values));
            return __ret;
        }
#pragma warning restore 0169

        static IntPtr id_put_Ljava_lang_Object_Ljava_util_Collection_;
        [Register("put", "(Ljava/lang/Object;Ljava/util/Collection;)Ljava/lang/Object;", "GetPut_Ljava_lang_Object_Ljava_util_Collection_Handler")]
        public virtual unsafe Java.Lang.Object Put(Java.Lang.Object key, System.Collections.ICollection values)
        {
            if (id_put_Ljava_lang_Object_Ljava_util_Collection_ == IntPtr.Zero)
                id_put_Ljava_lang_Object_Ljava_util_Collection_ = JNIEnv.GetMethodID(class_ref, "put", "(Ljava/lang/Object;Ljava/util/Collection;)Ljava/lang/Object;");
            IntPtr native_key = JNIEnv.ToLocalJniHandle(key);
            // Copies or wraps the managed collection as a Java collection under a new local
            // reference, which must be freed after the call.
            IntPtr native_values = JavaCollection.ToLocalJniHandle(values);
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(native_key);
            __args[1] = new JValue(native_values);
            Java.Lang.Object __rm;
            if (GetType() == ThresholdType)
                __rm = GetObject<Java.Lang.Object>(
                    JNIEnv.CallObjectMethod(
                        Handle, id_put_Ljava_lang_Object_Ljava_util_Collection_,
                        __args),
                    JniHandleOwnership.TransferLocalRef);
            else
                __rm = GetObject<Java.Lang.Object>(
                    JNIEnv.CallNonvirtualObjectMethod(
                        Handle,
                        ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "put", "(Ljava/lang/Object;Ljava/util/Collection;)Ljava/lang/Object;"),
                        __args),
                    JniHandleOwnership.TransferLocalRef);
            // Both the key and the collection reference were created by this method, so both are
            // freed once Java has returned.
            JNIEnv.DeleteLocalRef(native_key);
            JNIEnv.DeleteLocalRef(native_values);
            GC.KeepAlive(key);
            GC.KeepAlive(values);
            return __rm;
        }

        static Delegate cb_putAll_Ljava_util_Map_;
#pragma warning disable 0169
        static Delegate GetPutAll_Ljava_util_Map_Handler()
        {
            if (cb_putAll_Ljava_util_Map_ == null)
                cb_putAll_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_PutAll_Ljava_util_Map_);
            return cb_putAll_Ljava_util_Map_;
        }

        static void n_PutAll_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_map)
        {
            var __this = GetObject<BiMultiMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Gives the managed PutAll override a dictionary view over the Java map that Java
            // passed in.
            var map = JavaDictionary.FromJniHandle(native_map, JniHandleOwnership.DoNotTransfer);
            __this.PutAll(map);
        }
#pragma warning restore 0169

        static IntPtr id_putAll_Ljava_util_Map_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='BiMultiMap']/method[@name='putAll' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;? extends K, ? extends V&gt;']]"
        [Register("putAll", "(Ljava/util/Map;)V", "GetPutAll_Ljava_util_Map_Handler")]
        public virtual unsafe void PutAll(System.Collections.IDictionary map)
        {
            if (id_putAll_Ljava_util_Map_ == IntPtr.Zero)
                id_putAll_Ljava_util_Map_ = JNIEnv.GetMethodID(class_ref, "putAll", "(Ljava/util/Map;)V");
            // The conversion runs before the try, so if it throws there is no reference to free;
            // once it succeeds, the finally block frees native_map even when the Java call throws.
            IntPtr native_map = JavaDictionary.ToLocalJniHandle(map);
            try
            {

                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_map);
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_putAll_Ljava_util_Map_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "putAll", "(Ljava/util/Map;)V"), __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_map);
                GC.KeepAlive(map);
            }
        }

    }
}
