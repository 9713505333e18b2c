/*
 * Declares the managed side of a dispatch-based COM object model and the plumbing for its
 * recordset events. A connection or a workspace opens a FenritorDatabase, which opens a
 * FenritorRecordset for navigation and searches. A workspace also exposes a FenritorConnections
 * collection and property access by numeric ID. Outgoing calls go through IDispatch and are
 * matched by each member's DispId. Events flow the other way: the COM object calls
 * INotifyRecordsetEvent on INotifyRecordsetEvent_SinkHelper, which forwards each call to the
 * delegate in its matching field.
 */
namespace ZendeZo
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Implements the event source interface so it can receive callbacks from the COM object.
    /// ClassInterfaceType.None gives COM no generated class interface, so callers see only
    /// INotifyRecordsetEvent. FHidden keeps the type out of type library browsers.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class INotifyRecordsetEvent_SinkHelper : INotifyRecordsetEvent
    {
        /// <summary>
        /// There is one delegate field per event, and each is null until a handler is stored. A
        /// field may hold a combined delegate, in which case every handler in it runs in order on
        /// each callback.
        /// </summary>
        public INotifyRecordsetEvent_ChangeRecordEventHandler m_ChangeRecordDelegate;
        public INotifyRecordsetEvent_ChangeFieldValueEventHandler m_ChangeFieldValueDelegate;
        public INotifyRecordsetEvent_PrintRecordsEventHandler m_PrintRecordsDelegate;
        public INotifyRecordsetEvent_PrinterSetupEventHandler m_PrinterSetupDelegate;
        /// <summary>
        /// Starts at 0 in the constructor, and nothing in this class reads or changes it afterward.
        /// In COM connection points, an int cookie is what IConnectionPoint.Advise returns and what
        /// Unadvise needs.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The parameters take the interface's names. They are mapped by position, so their order
        /// must match the dispatch signature.
        /// </summary>
        public void ChangeRecord(int nRecordNumber)
        {
            // When no handler is stored, the callback is dropped and returns normally to the COM
            // caller, so an event nobody listens to raises no error. The other three forwarding
            // methods follow the same rule.
            if (m_ChangeRecordDelegate != null)
            {
                m_ChangeRecordDelegate(nRecordNumber);
            }
        }

        /// <summary>
        /// Receives the record number, field index and new value in that order and passes them on
        /// unchanged. The marshaler has already converted the incoming BSTR in strNewValue to a
        /// managed string.
        /// </summary>
        public void ChangeFieldValue(int nRecordNumber, int nFieldIndex, string strNewValue)
        {
            if (m_ChangeFieldValueDelegate != null)
            {
                m_ChangeFieldValueDelegate(nRecordNumber, nFieldIndex, strNewValue);
            }
        }

        /// <summary>
        /// Forwards nPrintQuantity as is; this method does not check it for zero or negative
        /// values.
        /// </summary>
        public void PrintRecords(int nPrintQuantity)
        {
            if (m_PrintRecordsDelegate != null)
            {
                m_PrintRecordsDelegate(nPrintQuantity);
            }
        }

        /// <summary>
        /// hParent is an OLE_HANDLE carried as a 32-bit int and forwarded without conversion to
        /// IntPtr, so a handler receives the raw value.
        /// </summary>
        public void PrinterSetup(int hParent)
        {
            if (m_PrinterSetupDelegate != null)
            {
                m_PrinterSetupDelegate(hParent);
            }
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink. The
        /// assignments repeat the field defaults, leaving a new sink with no handlers and a zero
        /// cookie.
        /// </summary>
        internal INotifyRecordsetEvent_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ChangeRecordDelegate = null;
            this.m_ChangeFieldValueDelegate = null;
            this.m_PrintRecordsDelegate = null;
            this.m_PrinterSetupDelegate = null;
        }
    }

    /// <summary>
    /// The dispinterface the COM object calls when record events happen. With InterfaceIsIDispatch,
    /// calls arrive through IDispatch::Invoke and are matched to methods by DispId rather than by
    /// vtable slot, so each DispId here must equal the one the source uses.
    /// </summary>
    [ComImport, Guid("DAE4D2B1-871C-11D5-B1FF-00C04F89FA21"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface INotifyRecordsetEvent
    {
        /// <summary>
        /// The four events take the consecutive DispIds 0xe000 through 0xe003. PreserveSig keeps
        /// each signature exactly as declared, without rewriting a failure HRESULT into an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe000)]
        void ChangeRecord([In] int nRecordNumber);
        [DispId(0xe001), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ChangeFieldValue([In] int nRecordNumber, [In] int nFieldIndex, [In, MarshalAs(UnmanagedType.BStr)] string strNewValue);
        [DispId(0xe002), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PrintRecords([In] int nPrintQuantity);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe003)]
        void PrinterSetup([In, ComAliasName("stdole.OLE_HANDLE")] int hParent);
    }

    /// <summary>
    /// Each delegate type mirrors its event method parameter for parameter, so the sink can forward
    /// arguments one to one. ComVisible(false) keeps these types out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void INotifyRecordsetEvent_ChangeFieldValueEventHandler([In] int nRecordNumber, [In] int nFieldIndex, [In, MarshalAs(UnmanagedType.BStr)] string strNewValue);

    [ComVisible(false)]
    public delegate void INotifyRecordsetEvent_ChangeRecordEventHandler([In] int nRecordNumber);

    [ComVisible(false)]
    public delegate void INotifyRecordsetEvent_PrintRecordsEventHandler([In] int nPrintQuantity);

    /// <summary>
    /// Uses the same OLE_HANDLE alias as PrinterSetup on the source interface, so a handler gets
    /// the handle as a plain int.
    /// </summary>
    [ComVisible(false)]
    public delegate void INotifyRecordsetEvent_PrinterSetupEventHandler([In, ComAliasName("stdole.OLE_HANDLE")] int hParent);

    /// <summary>
    /// The managed view of the source interface INotifyRecordsetEvent. ComEventInterface names the
    /// provider that the runtime creates for a recordset's COM object to connect the handlers.
    /// </summary>
    [ComEventInterface(typeof(INotifyRecordsetEvent), typeof(INotifyRecordsetEvent_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface INotifyRecordsetEvent_Event
    {
        /// <summary>
        /// Adding or removing a handler on these events is carried out by the event provider named
        /// in ComEventInterface, not by a member of the COM object itself.
        /// </summary>
        event INotifyRecordsetEvent_ChangeRecordEventHandler ChangeRecord;
        event INotifyRecordsetEvent_ChangeFieldValueEventHandler ChangeFieldValue;
        event INotifyRecordsetEvent_PrintRecordsEventHandler PrintRecords;
        event INotifyRecordsetEvent_PrinterSetupEventHandler PrinterSetup;
    }

    /// <summary>
    /// The connection's dispatch interface. Its single method opens a database and returns it as a
    /// FenritorDatabase interface pointer.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("F3D9B882-139E-4BDF-AD55-4ACF1709B0E8"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFenritorConnection
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FenritorDatabase OpenDatabase(enumDatabaseOption nOptions, enumDialogOptions nUIOptions);
    }

    /// <summary>
    /// Shares the GUID of IFenritorConnection and adds no members. The CoClass attribute lets C#
    /// code write new FenritorConnection() and get an instance of FenritorConnectionClass.
    /// </summary>
    [ComImport, Guid("F3D9B882-139E-4BDF-AD55-4ACF1709B0E8"), CoClass(typeof(FenritorConnectionClass))]
    public interface FenritorConnection : IFenritorConnection
    {
    }

    /// <summary>
    /// Every member is reached by DispId. The numbers run from 0x68 to 0x6d and then from 0x6f to
    /// 0x74, so 0x6e is not used on this interface.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("39DB634E-2735-11D5-B1E1-00C04F89FA21"), DefaultMember("_Name")]
    public interface IFenritorRecordset
    {
        [DispId(0x68), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Close();
        [DispId(0x69), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveFirst();
        [DispId(0x6a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MovePrevious();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6b)]
        void MoveNext();
        [DispId(0x6c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveLast();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6d)]
        int ShowDialog(enumDialogType Type, enumDialogOptions Options, int hParent);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6f)]
        bool Requery();
        /// <summary>
        /// FindFirst and FindLast take the field and the value as VARIANTs (UnmanagedType.Struct),
        /// so any boxed managed value can be passed. The int each Find method returns is passed
        /// back to the caller uninterpreted.
        /// </summary>
        [DispId(0x70), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int FindFirst([MarshalAs(UnmanagedType.Struct)] object varField, [MarshalAs(UnmanagedType.Struct)] object varValue, enumFindOptions lOptions);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x71)]
        int FindLast([MarshalAs(UnmanagedType.Struct)] object varField, [MarshalAs(UnmanagedType.Struct)] object varValue, enumFindOptions lOptions);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x72)]
        int FindPrev();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x73)]
        int FindNext();
        /// <summary>
        /// SaveQuery returns a BSTR, which the marshaler turns into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x74)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveQuery();
    }

    /// <summary>
    /// Combines the method interface and the event interface, so a single reference can both call
    /// recordset methods and subscribe to events. Writing new FenritorRecordset() creates
    /// FenritorRecordsetClass through the CoClass attribute.
    /// </summary>
    [ComImport, Guid("39DB634E-2735-11D5-B1E1-00C04F89FA21"), CoClass(typeof(FenritorRecordsetClass))]
    public interface FenritorRecordset : IFenritorRecordset, INotifyRecordsetEvent_Event
    {
    }

    /// <summary>
    /// The workspace's dispatch interface. It opens or creates databases, shows a dialog, lists
    /// connections by database type, and gets or sets properties by numeric ID.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("39DB633C-2735-11D5-B1E1-00C04F89FA21"), DefaultMember("_Name"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFenritorWorkspace
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68)]
        void Close();
        [DispId(0x69), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FenritorDatabase CreateDatabase([MarshalAs(UnmanagedType.BStr)] string Connect, int Options);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FenritorDatabase OpenDatabase([MarshalAs(UnmanagedType.BStr)] string Connect, enumDatabaseOption nOptions, enumDialogOptions nUIOptions);
        /// <summary>
        /// The DispId 110 is written in decimal and equals 0x6e. Within this interface it is the
        /// next DispId in use after OpenDatabase's 0x6a.
        /// </summary>
        [DispId(110), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ShowDialog(enumDialogType Type, enumDialogOptions Options, int hParent);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6f)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FenritorConnections Connections(enumDatabaseType lType);
        /// <summary>
        /// PropertyGet returns a VARIANT as object, and PropertySet takes one. The managed type of
        /// the value therefore depends on what the COM object holds for that PropID.
        /// </summary>
        [DispId(0x74), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object PropertyGet(int PropID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x75)]
        void PropertySet(int PropID, [MarshalAs(UnmanagedType.Struct)] object newValue);
    }

    [ComImport, Guid("39DB633C-2735-11D5-B1E1-00C04F89FA21"), CoClass(typeof(FenritorWorkspaceClass))]
    public interface FenritorWorkspace : IFenritorWorkspace
    {
    }

    /// <summary>
    /// A ComImport class for the creatable COM class (FCanCreate). Its extern virtual method has no
    /// managed body, so the runtime routes each call to the COM object, using the same DispId 0x6c
    /// as IFenritorConnection.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("A7C836FE-5AF1-48FD-A10B-7B42235F02F3")]
    public class FenritorConnectionClass : IFenritorConnection, FenritorConnection
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FenritorDatabase OpenDatabase(enumDatabaseOption nOptions, enumDialogOptions nUIOptions);
    }

    /// <summary>
    /// DefaultMember("_Item") together with DispId 0, the IDispatch default-value id, makes _Item
    /// the member a late-bound caller reaches when it indexes the collection.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("25314CFE-396D-4EAC-BC6B-56C1500E5710"), DefaultMember("_Item"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface FenritorConnections
    {
        /// <summary>
        /// Count declares both a getter and a setter, both under DispId 1.
        /// </summary>
        [DispId(1)]
        int Count { 
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
            set;
        }

        /// <summary>
        /// _Item and Item take the same VARIANT key and return a FenritorConnection. They differ
        /// only in DispId: 0 against 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FenritorConnection _Item([MarshalAs(UnmanagedType.Struct)] object ItemKey);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FenritorConnection Item([MarshalAs(UnmanagedType.Struct)] object ItemKey);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh();
        [DispId(0x65), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Append([MarshalAs(UnmanagedType.Interface)] FenritorConnection pObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66)]
        void Delete([MarshalAs(UnmanagedType.Struct)] object varKey);
        /// <summary>
        /// Unlike ShowDialog on the other interfaces, this one takes plain ints for type and
        /// options rather than the enums. Its hParent carries the OLE_HANDLE alias.
        /// </summary>
        [DispId(0x67), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ShowDialog(int lType, int lOptions, [ComAliasName("stdole.OLE_HANDLE")] int hParent);
    }

    /// <summary>
    /// This interface has no CoClass, so managed code cannot create it with new. Instances come
    /// only from calls such as OpenDatabase or CreateDatabase.
    /// </summary>
    [Guid("39DB6342-2735-11D5-B1E1-00C04F89FA21"), DefaultMember("_Name"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface FenritorDatabase
    {
        /// <summary>
        /// _Name uses DispId 0, so it is the default value that the DefaultMember attribute points
        /// to. It sits next to Name, which uses DispId 1.
        /// </summary>
        [DispId(0)]
        string _Name { 
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
            set;
        }

        [DispId(1)]
        string Name { 
            [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
            set;
        }

        /// <summary>
        /// The DispId 100 is decimal and equals 0x64. Connect, TableDefs, Recordsets and Workspace
        /// therefore take 0x64 through 0x67, the methods take 0x68 through 0x6a, and Type takes
        /// 0x6b.
        /// </summary>
        [DispId(100)]
        string Connect { 
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100)]
            get;
            [DispId(100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Every property here declares a setter as well as a getter, so the interface lets code
        /// assign each one. Whether an assignment is accepted is up to the COM object.
        /// </summary>
        [DispId(0x65)]
        FenritorTableDefs TableDefs { 
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)]
            get;
            [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        [DispId(0x66)]
        FenritorRecordsets Recordsets { 
            [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66)]
            set;
        }

        [DispId(0x67)]
        FenritorWorkspace Workspace { 
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x67)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x67)]
            set;
        }

        [DispId(0x6b)]
        enumDatabaseType Type { 
            [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6b)]
            set;
        }

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68)]
        void Close();
        /// <summary>
        /// Returns the recordset as FenritorRecordset, the interface that also carries the events.
        /// A caller can therefore subscribe to record events on the result directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x69)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FenritorRecordset OpenRecordset([MarshalAs(UnmanagedType.BStr)] string Name, enumRecordsetType Type, int Options);
        [DispId(0x6a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ShowDialog(enumDialogType Type, enumDialogOptions Options, int hParent);
    }
}
