// Stand-in for Java.Lang.Object, ICharSequence and Java.Lang.String of Mono.Android: plain .NET objects.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public Object() { }

        public Object(IntPtr handle, JniHandleOwnership transfer) { Handle = handle; }

        public IntPtr Handle { get; private set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases nothing in this stub, unlike Mono.Android, which frees the Java peer's JNI
        /// reference here.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }
    }

    public interface ICharSequence
    {
        int Length();
    }

    public sealed class String : Object, ICharSequence
    {
        private readonly string _value;

        public String(string value) { _value = value ?? string.Empty; }

        public int Length() => _value.Length;

        public override string ToString() => _value;
    }
}
