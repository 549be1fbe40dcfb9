/*
 * Declares the attribute types that record nullable reference annotations in this assembly's
 * metadata. All three are internal and sealed, and they are hidden from editor and designer
 * browsing.
 */
using System.ComponentModel;

#pragma warning disable
namespace Microsoft.CodeAnalysis
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
}

namespace System.Runtime.CompilerServices
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [AttributeUsage(
                AttributeTargets.Class |
                AttributeTargets.Property |
                AttributeTargets.Field |
                AttributeTargets.Event |
                AttributeTargets.Parameter |
                AttributeTargets.ReturnValue |
                AttributeTargets.GenericParameter,
                AllowMultiple = false,
                Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        /// <summary>
        /// Holds one flag per type position of the annotated member, in order.
        /// </summary>
        public readonly byte[] NullableFlags;

        public NullableAttribute(byte A)
        {
            // The single-byte form is stored as a one-element array, so readers only ever deal
            // with the array form.
            NullableFlags = new byte[] { A };
        }

        public NullableAttribute(byte[] A)
        {
            NullableFlags = A;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [AttributeUsage(
      AttributeTargets.Class |
      AttributeTargets.Struct |
      AttributeTargets.Method |
      AttributeTargets.Interface |
      AttributeTargets.Delegate,
      AllowMultiple = false,
      Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        /// <summary>
        /// Gives the default flag for members inside the annotated type or method that carry no
        /// NullableAttribute of their own.
        /// </summary>
        public readonly byte Flag;

        public NullableContextAttribute(byte Flag)
        {
            this.Flag = Flag;
        }
    }
}
