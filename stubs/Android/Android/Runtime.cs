// Stand-in for Android.Runtime of Mono.Android: the binding attributes and helpers that the heads name.
using System;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) => Name = name;
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }
        public bool Conditional { get; set; }
    }

    public static class ResourceIdManager
    {
        /// <summary>Resource ids are compiled in; nothing to update on this host.</summary>
        public static void UpdateIdValues()
        {
        }
    }

    public static class Extensions
    {
        /// <summary>
        /// This is only a managed cast: an instance whose managed type does not implement TResult
        /// throws. Mono.Android checks the Java type instead and can make a new wrapper.
        /// </summary>
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            if (instance == null) return null;
            return instance as TResult ?? throw new InvalidCastException(
                "Unable to convert instance of type '" + instance.GetType().FullName + "' to type '" + typeof(TResult).FullName + "'.");
        }
    }
}
