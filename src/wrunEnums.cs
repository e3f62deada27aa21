/*
 * Declares the numeric codes shared across the program for data item types, call exit and error
 * results, limits and debugger modes. The enums hold no state and run no code. Correctness depends
 * on the numbers matching whatever produces or reads them.
 */
namespace priritix {
    /// <summary>
    /// Backed by short, so it takes two bytes inside a sequential struct. Values 15 and 21 are
    /// unassigned, so casting an arbitrary number can yield an unnamed value.
    /// </summary>
    public enum cobolTypes : short
    {
        NumEdited = 0,
        NumUnsigned = 1,
        NumSignSep = 2,
        NumSigned = 3,
        NumSepLead = 4,
        NumLeading = 5,
        CompSigned = 6,
        CompUnsigned = 7,
        PackedPositive = 8,
        PackedSigned = 9,
        PackedUnsigned = 10,
        BinarySigned = 11,
        BinaryUnsigned = 12,
        NativeSigned = 13,
        NativeUnsigned = 14,
        Alphanum = 16,
        JustAN = 17,
        Alphabetic = 18,
        JustAlpha = 19,
        AlphaEdited = 20,
        Group = 22,
        Float = 23,
        National = 24,
        JustNat = 25,
        NatEdited = 26,
        Wide = 27,
        JustWide = 28,
        WideEdited = 29,
        NativeVSigned = 30,
        NativeVUnsigned = 31,
        ExternalFloat = 32,
        BigFloat = 33,
    }

    public enum cobol_exit  {
	    COBOL_EXIT_PROGRAM = 1,  /* Normal program exit     */
	    COBOL_REMOTE_CALL = 2,
	    /// <summary>
	    /// Unnumbered members count on from 2: this one is 3, and the rest run 4 through 8, ending
	    /// at COBOL_DEBUGGER.
	    /// </summary>
	    COBOL_STOP_RUN,          /* internal / STOP RUN     */
	    COBOL_CALL_ERROR,
	    COBOL_SIGNAL,
	    COBOL_FATAL_ERROR,
	    COBOL_NONFATAL_ERROR,
	    COBOL_DEBUGGER,          /* debugger               */
    }

    /// <summary>
    /// Same names and values as cobol_exit, so a plain cast between the two keeps the meaning.
    /// </summary>
    public enum CobolCallErrors  {
        COBOL_EXIT_PROGRAM = 1,  /* Normal program exit     */
        COBOL_REMOTE_CALL = 2,
        COBOL_STOP_RUN,
        COBOL_CALL_ERROR,
        COBOL_SIGNAL,
        COBOL_FATAL_ERROR,
        COBOL_NONFATAL_ERROR,
        COBOL_DEBUGGER,          /* debugger               */
    }

    /// <summary>
    /// Byte-backed and contiguous from 0x00 to 0x28, 41 values in all, so any byte up to 0x28 maps
    /// to a named member.
    /// </summary>
    public enum compilerTypes : byte
    {
        NSE = 0x00,
        NSEZ = 0x01,
        CONS = 0x02,
        ANL = 0x03,
        ABS = 0x04,
        ABSJ = 0x05,
        PARAM = 0x06,
        GRPL = 0x07,
        ANSE = 0x08,
        GRPVL = 0x09,
        ANS = 0x0A,
        ANSJ = 0x0B,
        GRP = 0x0C,
        GRPV = 0x0D,
        NPU = 0x0E,
        NNCU = 0x0F,
        NSU = 0x10,
        NNU = 0x11,
        NSS  = 0x12,
        NSSL = 0x13,
        NCU = 0x14,
        NBU = 0x15,
        NCS = 0x16,
        NNCS = 0x17,
        NIS = 0x18,
        NISL = 0x19,
        NPS = 0x1A,
        NFP = 0x1B,
        TEMP = 0x1C,
        NPP = 0x1D,
        NBS = 0x1E,
        NNS = 0x1F,
        NAT = 0x20,
        NATJ = 0x21,
        NATE = 0x22,
        WID = 0x23,
        WIDJ = 0x24,
        EWID = 0x25,
        TMP_PFX = 0x26,
        NEFP = 0x27,
        NBFP = 0x28,
    }

    public enum errorTypes
    {
        CS_OK = 0,
        CS_MISSING = 1,
        CS_NOT_COBOL = 2,
        CS_INTERNAL = 3,
        CS_MEMORY = 4,
        CS_VERSION = 5,
        CS_RECURSIVE = 6,
        CS_EXTERNAL = 7,
        CS_LARGE_MODEL = 8,
        CS_JAPANESE = 14,
        CS_MULTITHREADED = 22,
        CS_AUTHORIZATION = 23,
        CS_CONNECT_REFUSED = 25,
        CS_MISMATCHED_CPU = 27,
        CS_SERIAL_NUMBER = 28,
        CS_USER_COUNT_EXCEEDED = 29,
        CS_LICENSE = 30,
        CS_UNSUPPORTED_PARAM = 31,
        CS_INVALID_HANDLE = 32,
        /// <summary>
        /// Negative values sit beside the positive codes with CS_OK at zero, so testing the sign
        /// alone does not separate success from failure.
        /// </summary>
        CS_CONT = -1,
	    CS_STOP_RUN = -2,
	    CS_WIN_INIT_FAILED = -3,
	    CS_MULTIPLE_OS_THREADS = -4,
        CS_COBOL_SIGNAL = 65,
	    /// <summary>
	    /// Implicitly 66, one past CS_COBOL_SIGNAL.
	    /// </summary>
	    CS_COBOL_FATAL_ERROR
    };

    public enum defines
    {
	    MAX_OBJ_LIBS = 32,
        /* raw error codes returned */

        CALL_ERROR_BASE = 40
    };

    public enum DEBUG_METHODS {
        /// <summary>
        /// Starting at zero makes ADM_NONE the value of a zero-initialised field; the following
        /// members are 1 to 4.
        /// </summary>
        ADM_NONE,
        ADM_XTERM,
	    ADM_TERMINAL,		/* console debugger */
        ADM_THINCLIENT,		/* Java debugger etc. */
        ADM_ACUBENCH,
    };
}
