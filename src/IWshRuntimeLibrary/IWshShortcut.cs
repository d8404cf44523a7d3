/*
 * Declares the managed view of the Windows Script Host shortcut COM interface: the shortcut file's
 * full path, its description, the target it launches, and Save. Callers get an object implementing
 * it from COM, set Description and TargetPath, then call Save.
 */
namespace IWshRuntimeLibrary
{
    /// <summary>
    /// ComImport with this Guid binds the interface to the existing COM interface. TypeIdentifier
    /// lets the runtime treat it as equivalent to other declarations with the same Guid, so
    /// changing the Guid breaks casts of the shortcut object.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [global::System.Runtime.InteropServices.TypeIdentifier]
    [global::System.Reflection.DefaultMember("FullName")]
    public interface IWshShortcut
    {

        /// <summary>
        /// Dispatch ID 0 is the default member, which is why DefaultMember names FullName; only a
        /// getter is declared.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0)]
        string FullName
        {
            // InternalCall with no body means each accessor forwards to the COM object, with
            // strings marshaled as BSTRs.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(0)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [global::System.Runtime.InteropServices.DispId(1001)]
        string Description
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1001)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1001)]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [param: global::System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Holds the path the shortcut opens when launched.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1005)]
        string TargetPath
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1005)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1005)]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [param: global::System.Runtime.InteropServices.In]
            set;
        }

        #region Methods

        /// <summary>
        /// Writes the current property values to the shortcut file at FullName; changes made before
        /// this stay in memory only.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(2001)]
        void Save();

        #endregion
    }
}
