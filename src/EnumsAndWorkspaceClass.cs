/*
 * Declares the integer code and flag sets used with a COM workspace component, and the imported
 * class through which .NET code creates and calls that component. Creating FenritorWorkspaceClass
 * with new makes the runtime instantiate the COM class registered under its Guid. Each extern
 * method has no managed body, so the runtime forwards every call to that COM object, sending
 * strings as BSTRs and object values as VARIANTs. The enums supply typed arguments for those
 * calls, and their numbers are passed on as plain integers.
 */
namespace ZendeZo
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Members are listed by name, not by value; the values run from 1 to 26 but skip 13, 14 and
    /// 24, so an integer cast from one of those gaps names no member.
    /// </summary>
    public enum enumDataType
    {
        fenritorBigInt = 0x10,
        fenritorBinary = 9,
        fenritorBoolean = 1,
        fenritorByte = 2,
        fenritorChar = 0x12,
        fenritorCurrency = 5,
        fenritorDate = 8,
        fenritorDecimal = 20,
        fenritorDouble = 7,
        fenritorFloat = 0x15,
        fenritorGUID = 15,
        fenritorInteger = 3,
        fenritorLong = 4,
        fenritorLongBinary = 11,
        fenritorMemo = 12,
        fenritorNumeric = 0x13,
        fenritorSingle = 6,
        fenritorText = 10,
        fenritorTime = 0x16,
        fenritorTimeStamp = 0x17,
        fenritorVarBinary = 0x11,
        fenritorTextAnsi = 0x19,
        fenritorVariant = 0x1a
    }

    public enum enumDatabaseOption
    {
        fenritorPromptDataSource = 1,
        /// <summary>
        /// These are bit values, so fenritorPromptDataSource | fenritorOptimize gives 0x8001.
        /// </summary>
        fenritorOptimize = 0x8000
    }

    public enum enumDatabaseType
    {
        fenritorOLEDB = 1,
        fenritorODBC = 2,
        fenritorASCII = 3
    }

    /// <summary>
    /// Bit 0x80 is not assigned; the values above it are also single bits, so
    /// fenritorDisableExtFetch | fenritorShowErrorsOnly gives 0x100 | 0x800 = 0x900.
    /// </summary>
    public enum enumDialogOptions
    {
        fenritorNone = 0,
        fenritorTabJoin = 1,
        fenritorTabFilter = 2,
        fenritorTabEditSql = 4,
        fenritorOnlyOneTableAuthorized = 8,
        /// <summary>
        /// The flags are single bits and may be combined; for example fenritorTabJoin | fenritorTabEditSql
        /// gives 5.
        /// </summary>
        fenritorQueryFileSupported = 0x10,
        fenritorNoQueryFileSupported = 0x20,
        fenritorAppendTableName = 0x40,
        fenritorDisableExtFetch = 0x100,
        fenritorAccessUserTableOnly = 0x200,
        fenritorDisplayAllElements = 0x400,
        fenritorShowErrorsOnly = 0x800,
        fenritorSQLQueryMode = 0x1000,
        /// <summary>
        /// fenritorAddRowQuantity and fenritorPrintButtons reuse the values 1 and 2 of fenritorTabJoin and
        /// fenritorTabFilter, so the component must tell them apart by the dialog that receives them.
        /// </summary>
        fenritorAddRowQuantity = 1,
        fenritorPrintButtons = 2
    }

    public enum enumDialogType
    {
        fenritorDlgEdit = 1,
        fenritorDlgView = 2,
        fenritorDlgConnect = 3,
        fenritorDlgOptions = 4,
        fenritorDlgAddOLEDBCnx = 5,
        fenritorDlgAddODBCCnx = 6,
        fenritorDlgEditQuery = 7
    }

    public enum enumFindOptions
    {
        fenritorMatchCase = 1,
        fenritorMatchWholeOnly = 2,
        /// <summary>
        /// Equals fenritorMatchCase | fenritorMatchWholeOnly, that is 1 | 2 = 3.
        /// </summary>
        fenritorMatchCaseAndWholeOnly = 3
    }

    public enum enumParamType
    {
        fenritorInput = 1,
        fenritorOutput = 2,
        /// <summary>
        /// Equals fenritorInput | fenritorOutput, that is 1 | 2 = 3.
        /// </summary>
        fenritorInputOutput = 3
    }

    /// <summary>
    /// Each value is a distinct power of two, from 1 up to 0x10.
    /// </summary>
    public enum enumRecordsetType
    {
        fenritorOpenTable = 1,
        fenritorOpenDynaset = 2,
        fenritorOpenSnapshot = 4,
        fenritorOpenForwardOnly = 8,
        fenritorOpenDynamic = 0x10
    }

    /// <summary>
    /// DefaultMember makes _Name the default member for late-bound access, ClassInterfaceType.None
    /// exposes only the listed interfaces, and FCanCreate marks the class as creatable.
    /// </summary>
    [DefaultMember("_Name"), Guid("39DB633D-2735-11D5-B1E1-00C04F89FA21"), ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class FenritorWorkspaceClass : IFenritorWorkspace, FenritorWorkspace
    {
        /// <summary>
        /// Every method here is extern with MethodCodeType.Runtime, so the runtime supplies the
        /// call into the COM object; DispId gives each member's dispatch number, 0x68 (104) for
        /// Close.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68)]
        public virtual extern void Close();
        /// <summary>
        /// Options is a plain int, unlike the enum parameters of OpenDatabase, so a flag value must
        /// be cast to int before it is passed.
        /// </summary>
        [DispId(0x69), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FenritorDatabase CreateDatabase([MarshalAs(UnmanagedType.BStr)] string Connect, int Options);
        [DispId(0x6f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FenritorConnections Connections(enumDatabaseType lType);
        /// <summary>
        /// The result is unmarshalled from a VARIANT, so the caller gets a boxed value or null and
        /// must cast it; PropID is a bare integer with no enum in this file.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)][MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x74)]
        public virtual extern object PropertyGet(int PropID);
        /// <summary>
        /// newValue is marshalled as a VARIANT, so its runtime type decides which variant type is
        /// sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x75)]
        public virtual extern void PropertySet(int PropID, [MarshalAs(UnmanagedType.Struct)] object newValue);
        /// <summary>
        /// Connect is marshalled as a BSTR; nUIOptions can carry OR-ed dialog flags, for example
        /// fenritorTabJoin | fenritorTabFilter = 3.
        /// </summary>
        [DispId(0x6a)][return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern FenritorDatabase OpenDatabase([MarshalAs(UnmanagedType.BStr)] string Connect, enumDatabaseOption nOptions, enumDialogOptions nUIOptions);
        /// <summary>
        /// DispId 110 is written in decimal, unlike the hex ids beside it; hParent is passed as a
        /// 32-bit int, and the int result is returned to the caller as it is.
        /// </summary>
        [DispId(110), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int ShowDialog(enumDialogType Type, enumDialogOptions Options, int hParent);
    }
}
