/*
 * Uses the marshaller's offsets and sizes to check that the call structures keep a fixed native
 * layout, written in terms of the pointer size so the same assertions hold on 32-bit and 64-bit
 * processes. Further tests check that the outcome and type enums keep their names, numeric values
 * and underlying widths.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using priritix;
using Xunit;

public class LayoutTests
{
    /// <summary>
    /// OffsetOf reports the marshalled offset, which follows the struct's declared layout rather
    /// than any managed field order.
    /// </summary>
    static int Offset<T>(string field) => (int)Marshal.OffsetOf<T>(field);

    [Fact]
    public void CallStructuresKeepTheNativeLayout()
    {
        int p = IntPtr.Size;
        // Rounds up to the next multiple of the pointer size, e.g. with p = 8, 6p + 20 = 68
        // becomes 72, and with p = 4, 44 stays 44.
        int Up(int n) => (n + p - 1) / p * p;

        // The entry starts with a pointer, followed by a 4-byte length, a 2-byte type and two
        // 1-byte fields, with padding before the trailing pointer.
        Assert.Equal(p, Offset<ARGUMENT_ENTRY>("a_length"));
        Assert.Equal(p + 4, Offset<ARGUMENT_ENTRY>("a_type"));
        Assert.Equal(p + 6, Offset<ARGUMENT_ENTRY>("a_digits"));
        Assert.Equal(p + 7, Offset<ARGUMENT_ENTRY>("a_scale"));
        Assert.Equal(Up(p + 8), Offset<ARGUMENT_ENTRY>("p_a_picture"));
        Assert.Equal(Up(p + 8) + p, Marshal.SizeOf<ARGUMENT_ENTRY>());

        Assert.Equal(p, Offset<AcuInitArgs>("pAcuInitArg2"));
        Assert.Equal(2 * p, Marshal.SizeOf<AcuInitArgs>());

        Assert.Equal(p, Offset<a_cobol_info>("pgm_name"));
        Assert.Equal(2 * p, Offset<a_cobol_info>("num_params"));
        Assert.Equal(3 * p, Offset<a_cobol_info>("p_params"));
        Assert.Equal(4 * p, Offset<a_cobol_info>("exit_code"));
        Assert.Equal(5 * p, Offset<a_cobol_info>("p_exit_msg"));
        Assert.Equal(6 * p, Offset<a_cobol_info>("signal_number"));
        Assert.Equal(6 * p + 4, Offset<a_cobol_info>("call_error"));
        Assert.Equal(6 * p + 8, Offset<a_cobol_info>("cobol_return_code"));
        Assert.Equal(6 * p + 12, Offset<a_cobol_info>("no_stop_cache"));
        Assert.Equal(6 * p + 16, Offset<a_cobol_info>("debug_methods"));
        Assert.Equal(Up(6 * p + 20), Offset<a_cobol_info>("debugger"));
        Assert.Equal(Up(6 * p + 20) + p, Marshal.SizeOf<a_cobol_info>());
    }

    [Fact]
    public void OutcomeCodesKeepTheirValues()
    {
        // Both enums must list the same names with the same values in the same order, so adding a
        // member to one alone fails here.
        Assert.Equal(Enum.GetNames<cobol_exit>(), Enum.GetNames<CobolCallErrors>());
        Assert.Equal(Enum.GetValues<cobol_exit>().Select(v => (int)v),
                     Enum.GetValues<CobolCallErrors>().Select(v => (int)v));
        Assert.Equal(3, (int)cobol_exit.COBOL_STOP_RUN);
        Assert.Equal(8, (int)cobol_exit.COBOL_DEBUGGER);

        Assert.Equal(typeof(int), Enum.GetUnderlyingType(typeof(errorTypes)));
        Assert.Equal(new[] { -1, -2, -3, -4 }, new[] { errorTypes.CS_CONT, errorTypes.CS_STOP_RUN,
            errorTypes.CS_WIN_INIT_FAILED, errorTypes.CS_MULTIPLE_OS_THREADS }.Select(v => (int)v));
        Assert.Equal(66, (int)errorTypes.CS_COBOL_FATAL_ERROR);

        Assert.Equal(0, (int)DEBUG_METHODS.ADM_NONE);
        Assert.Equal(4, (int)DEBUG_METHODS.ADM_ACUBENCH);
    }

    [Fact]
    public void TypeCodesKeepTheirWidthsAndNumbering()
    {
        Assert.Equal(typeof(short), Enum.GetUnderlyingType(typeof(cobolTypes)));
        // Values run from 0 to 33 with gaps at 15 and 21, and the sequence comparison also checks
        // their ascending order.
        Assert.Equal(Enumerable.Range(0, 34).Except(new[] { 15, 21 }),
                     Enum.GetValues<cobolTypes>().Select(v => (int)v));

        Assert.Equal(typeof(byte), Enum.GetUnderlyingType(typeof(compilerTypes)));
        // compilerTypes must be contiguous from 0 through 0x28 with no gaps.
        Assert.Equal(Enumerable.Range(0, 0x29), Enum.GetValues<compilerTypes>().Select(v => (int)v));

        // SO_NORMAL must be the zero value, so a default or zero-initialised field reads as
        // normal.
        Assert.Equal(SESSION_OPERATIONS.SO_NORMAL, default(SESSION_OPERATIONS));
    }
}
