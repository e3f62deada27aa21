/*
 * Top-level statements inside an unsafe block copy the program name and each remaining argument
 * into unmanaged ANSI strings, describe each value with an ARGUMENT_ENTRY and point a stack-held
 * a_cobol_info at them. The output is printed only through the block's pointers, and then every
 * allocation is freed; running with no arguments prints usage and returns 1.
 */
using System;
using System.Runtime.InteropServices;
using priritix;

// Builds the call block that a caller hands to the COBOL runtime, then reads it back through the
// a_cobol_info pointer alone, as the runtime would. The runtime itself is never called.
unsafe
{
    if (args.Length == 0)
    {
        Console.Error.WriteLine("usage: dotnet run --project example -- PROGRAM VALUE...");
        return 1;
    }

    // The first argument is the program name, so only a program name and no values gives a count
    // of zero, and the fill loop and print loop are both skipped.
    int count = args.Length - 1;
    IntPtr name = Marshal.StringToHGlobalAnsi(args[0]);
    IntPtr[] values = new IntPtr[count];
    ARGUMENT_ENTRY* entries = (ARGUMENT_ENTRY*)Marshal.AllocHGlobal(count * sizeof(ARGUMENT_ENTRY));
    for (int i = 0; i < count; i++)
    {
        string value = args[i + 1];
        // Only a non-empty run of ASCII digits counts as numeric, so "0042" becomes NumUnsigned
        // with 4 digits, while "-5" or "" becomes Alphanum with 0 digits.
        bool digits = value.Length > 0 && value.AsSpan().IndexOfAnyExceptInRange('0', '9') < 0;
        values[i] = Marshal.StringToHGlobalAnsi(value);
        // a_length counts the bytes of the ANSI copy up to its terminator, not the characters of
        // the .NET string, so the two can differ for non-ASCII text.
        entries[i] = new ARGUMENT_ENTRY
        {
            a_address = (void*)values[i],
            a_length = MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)values[i]).Length,
            a_type = digits ? cobolTypes.NumUnsigned : cobolTypes.Alphanum,
            a_digits = digits ? (byte)value.Length : (byte)0,
        };
    }
    // Fields that are not set here keep their zero defaults.
    a_cobol_info block = new a_cobol_info
    {
        a_cobol_info_size = (uint)sizeof(a_cobol_info),
        pgm_name = (void*)name,
        num_params = count,
        p_params = entries,
    };

    // The block lives on the stack, so this pointer is valid only within this scope.
    a_cobol_info* info = &block;
    Console.WriteLine($"block: size {info->a_cobol_info_size}, program {Marshal.PtrToStringAnsi((IntPtr)info->pgm_name)}, {info->num_params} parameter(s)");
    for (int i = 0; i < info->num_params; i++)
    {
        ARGUMENT_ENTRY* entry = &info->p_params[i];
        // Passing a_length reads exactly that many bytes, rather than stopping at the terminator.
        Console.WriteLine($"parameter {i + 1}: {entry->a_type}, length {entry->a_length}, digits {entry->a_digits}, value {Marshal.PtrToStringAnsi((IntPtr)entry->a_address, entry->a_length)}");
    }

    // The entries point into these strings, so once they are freed no pointer in the block may be
    // read again.
    foreach (IntPtr value in values)
        Marshal.FreeHGlobal(value);
    Marshal.FreeHGlobal((IntPtr)entries);
    Marshal.FreeHGlobal(name);
    return 0;
}
