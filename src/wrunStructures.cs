/*
 * Defines sequential-layout structures that exchange call parameters and call results through
 * pointers. a_cobol_info points to an array of num_params ARGUMENT_ENTRY records. It also carries
 * exit, error and debugger fields typed with the enums from wrunEnums.cs.
 */
using System;
using System.Runtime.InteropServices;

namespace priritix
{

    /// <summary>
    /// Field order and types fix every offset, so reordering fields or changing a type, such as the
    /// two-byte a_type, shifts everything after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ARGUMENT_ENTRY
    {
        public unsafe void* a_address;
        public Int32 a_length;
        public cobolTypes a_type;
        public Byte a_digits;
        public Byte a_scale;
        public unsafe void* p_a_picture;
    };

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct AcuInitArgs
    {
        public unsafe void* pAcuInitArg1;
        public unsafe void* pAcuInitArg2;
    };

    /// <summary>
    /// Pointer fields are four or eight bytes depending on process bitness, so the size recorded in
    /// a_cobol_info_size changes with it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct a_cobol_info 
    {
        public uint a_cobol_info_size;		/* USED BY GETENTRY! */
        /* Field used by run-time system.  */
        public unsafe void* pgm_name;
        public Int32 num_params;		/* number of elements in array */
        public unsafe ARGUMENT_ENTRY* p_params; /* array of parameters */
        public Int32 exit_code;			/* NCALL exit code */
        public unsafe byte* p_exit_msg;
        public int signal_number;
        public errorTypes call_error;
        public int cobol_return_code;
        public uint no_stop_cache;
        public DEBUG_METHODS debug_methods;
        public unsafe void* debugger;
    }
}
