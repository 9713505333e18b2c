/*
 * Declares managed COM interop types for a dispatch-based data server. It has collection
 * interfaces for databases, table definitions, recordsets, fields, parameters and properties, the
 * table-definition and field interfaces, and one creatable recordset coclass. Every interface is
 * IDispatch-only, so each call goes through IDispatch::Invoke with the member's DispId rather than
 * a vtable slot; declaration order does not matter, but each DispId must match the server's. Data
 * flows from a collection's Item or _Item to an element, from FenritorTableDef.Fields to fields,
 * and from FenritorTableDef.OpenRecordset to a recordset. No managed state is held; every value
 * lives in the COM object behind the runtime callable wrapper.
 */
namespace ZendeZo {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    
    /// <summary>
    /// The Guid is the interface identifier the runtime requests through QueryInterface when a COM
    /// object is cast to this type. DefaultMember names _Item, which carries DispId 0, the COM
    /// default value member.
    /// </summary>
    [Guid("39DB6345-2735-11D5-B1E1-00C04F89FA21")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("_Item")]
    public interface FenritorTableDefs {
        /// <summary>
        /// Both accessors are declared; a set is sent as a property put to DispId 1, and whether it
        /// is accepted is decided on the COM side. DispIds are scoped per interface, so DispId 1 on
        /// the other collections does not clash.
        /// </summary>
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }

        /// <summary>
        /// Refresh is invoked by DispId 3 with no arguments and no result; whatever it changes
        /// lives inside the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void Refresh();
        /// <summary>
        /// The key is marshaled as a VARIANT (UnmanagedType.Struct), so an int, a string or any
        /// other VARIANT-convertible value can be passed. The returned interface pointer is wrapped
        /// and typed as FenritorTableDef. DispId 0 makes this the member reached when late-bound
        /// code calls the collection object itself with an argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        FenritorTableDef _Item([MarshalAs(UnmanagedType.Struct)] object ItemKey);
        /// <summary>
        /// Takes the same VARIANT key as _Item but dispatches to DispId 2, so the two are separate
        /// server members.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.Interface)]
        FenritorTableDef Item([MarshalAs(UnmanagedType.Struct)] object ItemKey);
    }

    /// <summary>
    /// Same collection shape as FenritorTableDefs with FenritorRecordset elements; the members are
    /// declared in a different order, which is harmless because only DispIds are used.
    /// </summary>
    [Guid("39DB634B-2735-11D5-B1E1-00C04F89FA21")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [DefaultMember("_Item")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface FenritorRecordsets {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void Refresh();
        /// <summary>
        /// _Item here is the DispId 0 default member, returning a wrapped FenritorRecordset for the
        /// VARIANT key.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        FenritorRecordset _Item([MarshalAs(UnmanagedType.Struct)] object ItemKey);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.Interface)]
        FenritorRecordset Item([MarshalAs(UnmanagedType.Struct)] object ItemKey);

        /// <summary>
        /// Declared last here but still resolved through DispId 1.
        /// </summary>
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }
    }

    /// <summary>
    /// Table definition whose default member is _Name (DispId 0). Late-bound code that uses the
    /// object as a plain value therefore reads _Name, not Name (DispId 1).
    /// </summary>
    [Guid("39DB6348-2735-11D5-B1E1-00C04F89FA21")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("_Name")]
    public interface FenritorTableDef {
        [DispId(0)]
        string _Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] set; }

        [DispId(1)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }

        /// <summary>
        /// Fields hands back this table's column collection as a FenritorFields wrapper, fetched
        /// through Invoke on each read.
        /// </summary>
        [DispId(100)]
        FenritorFields Fields { [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] set; }

        [DispId(101)]
        int RecordCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(101)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(101)] set; }

        /// <summary>
        /// Type is a string here, unlike FenritorField.Type, which is typed as enumDataType.
        /// </summary>
        [DispId(102)]
        string Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(102)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(102)] set; }

        [DispId(103)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall), DispId(103)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(103)] set; }

        /// <summary>
        /// The property DispIds run 101 to 103 and then 105 to 106, because 104 belongs to
        /// OpenRecordset below.
        /// </summary>
        [DispId(105)]
        string Schema { [MethodImpl(MethodImplOptions.InternalCall), DispId(105)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(105)] set; }

        [DispId(106)]
        string Catalog { [MethodImpl(MethodImplOptions.InternalCall), DispId(106)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(106)] set; }

        /// <summary>
        /// Type is sent as its enumRecordsetType value and Options as a plain int. The returned
        /// interface pointer is wrapped as FenritorRecordset, the interface FenritorRecordsetClass
        /// implements.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(104)][return: MarshalAs(UnmanagedType.Interface)]
        FenritorRecordset OpenRecordset(enumRecordsetType Type, int Options);
    }

    /// <summary>
    /// Field collection reached through FenritorTableDef.Fields, using the same Count, _Item, Item
    /// and Refresh pattern with DispIds 1, 0, 2 and 3.
    /// </summary>
    [DefaultMember("_Item")]
    [Guid("39DB6351-2735-11D5-B1E1-00C04F89FA21")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface FenritorFields {
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void Refresh();
        /// <summary>
        /// The VARIANT key is converted by the runtime on the way in; an unknown key is handled by
        /// the server, not by managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        FenritorField _Item([MarshalAs(UnmanagedType.Struct)] object ItemKey);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.Interface)]
        FenritorField Item([MarshalAs(UnmanagedType.Struct)] object ItemKey);
    }

    /// <summary>
    /// Column descriptor with _Name as its default member. Its named properties run from DispId 100
    /// to 110 without gaps.
    /// </summary>
    [Guid("39DB6354-2735-11D5-B1E1-00C04F89FA21")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [DefaultMember("_Name")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface FenritorField {
        [DispId(0)]
        string _Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] set; }

        [DispId(1)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }

        /// <summary>
        /// Value is declared as object, so the runtime converts the server's VARIANT to the
        /// matching CLR type (for example VT_I4 to int, VT_BSTR to string) and converts back on
        /// set.
        /// </summary>
        [DispId(100)]
        object Value { [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] set; }

        [DispId(101)]
        int Size { [MethodImpl(MethodImplOptions.InternalCall), DispId(101)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(101)] set; }

        /// <summary>
        /// The int the server sends is cast straight to enumDataType without a range check, so a
        /// value the enum does not list still arrives as its number.
        /// </summary>
        [DispId(102)]
        enumDataType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(102)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(102)] set; }

        [DispId(103)]
        int OrdinalPosition { [MethodImpl(MethodImplOptions.InternalCall), DispId(103)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(103)] set; }

        /// <summary>
        /// IsNumeric, IsString and IsDateTime are declared as bool, which dispatch calls carry as
        /// VARIANT_BOOL.
        /// </summary>
        [DispId(104)]
        bool IsNumeric { [MethodImpl(MethodImplOptions.InternalCall), DispId(104)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(104)] set; }

        [DispId(105)]
        bool IsString { [MethodImpl(MethodImplOptions.InternalCall), DispId(105)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(105)] set; }

        [DispId(106)]
        bool IsDateTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(106)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(106)] set; }

        [DispId(107)]
        int VariantDataType { [MethodImpl(MethodImplOptions.InternalCall), DispId(107)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(107)] set; }

        /// <summary>
        /// Scale and Precision are 16-bit shorts, unlike the int-typed Size and OrdinalPosition.
        /// </summary>
        [DispId(108)]
        short Scale { [MethodImpl(MethodImplOptions.InternalCall), DispId(108)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(108)] set; }

        [DispId(109)]
        short Precision { [MethodImpl(MethodImplOptions.InternalCall), DispId(109)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(109)] set; }

        [DispId(110)]
        string TableName { [MethodImpl(MethodImplOptions.InternalCall), DispId(110)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(110)] set; }
    }

    /// <summary>
    /// Creatable coclass: `new FenritorRecordsetClass()` makes the runtime call CoCreateInstance
    /// with this Guid as the class id. ClassInterfaceType.None means no class interface is
    /// generated, so members are reached through the listed interfaces. The ComSourceInterfaces
    /// string names the event source interface and ends in a double null, the list terminator that
    /// attribute expects.
    /// </summary>
    [ComImport]
    [Guid("39DB6350-2735-11D5-B1E1-00C04F89FA21")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("_Name")]
    [ComSourceInterfaces("ZendeZo.INotifyRecordsetEvent\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class FenritorRecordsetClass : FenritorRecordset, INotifyRecordsetEvent_Event, IFenritorRecordset {
        /// <summary>
        /// Each method is extern with InternalCall and has no managed body; the runtime forwards
        /// the call to the COM object, identified by its DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(104)]
        public virtual extern void Close();
        /// <summary>
        /// The BSTR result is converted by the marshaler to a managed string and the native string
        /// is freed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(116)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveQuery();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(106)]
        public virtual extern void MovePrevious();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(108)]
        public virtual extern void MoveLast();
        /// <summary>
        /// Two enum values and a parent window handle as a 32-bit int are passed through, and the
        /// server's int result comes back unchanged.
        /// </summary>
        [DispId(109), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int ShowDialog(enumDialogType Type, enumDialogOptions Options, int hParent);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(114)]
        public virtual extern int FindPrev();
        /// <summary>
        /// The field and the value both travel as VARIANTs, so each can be any VARIANT-convertible
        /// object the server accepts; the int result is passed back as-is.
        /// </summary>
        [DispId(112), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int FindFirst([MarshalAs(UnmanagedType.Struct)] object varField, [MarshalAs(UnmanagedType.Struct)] object varValue, enumFindOptions lOptions);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(113)]
        public virtual extern int FindLast([MarshalAs(UnmanagedType.Struct)] object varField, [MarshalAs(UnmanagedType.Struct)] object varValue, enumFindOptions lOptions);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(115)]
        public virtual extern int FindNext();
        [DispId(107), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void MoveNext();
        [DispId(105), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void MoveFirst();
        /// <summary>
        /// The bool result is marshaled from the server's VARIANT_BOOL.
        /// </summary>
        [DispId(111), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Requery();
        /// <summary>
        /// Events have no managed body either; adding and removing handlers go through the
        /// runtime's COM event support for INotifyRecordsetEvent_Event, using the handler types
        /// declared there.
        /// </summary>
        public virtual extern event INotifyRecordsetEvent_ChangeRecordEventHandler ChangeRecord;
        public virtual extern event INotifyRecordsetEvent_ChangeFieldValueEventHandler ChangeFieldValue;
        public virtual extern event INotifyRecordsetEvent_PrintRecordsEventHandler PrintRecords;
        public virtual extern event INotifyRecordsetEvent_PrinterSetupEventHandler PrinterSetup;
    }

    /// <summary>
    /// Database collection with the same Count, _Item, Item and Refresh DispIds as the other
    /// collections.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("39DB633F-2735-11D5-B1E1-00C04F89FA21")]
    [DefaultMember("_Item")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface FenritorDatabases {
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        FenritorDatabase _Item([MarshalAs(UnmanagedType.Struct)] object ItemKey);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void Refresh();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.Interface)]
        FenritorDatabase Item([MarshalAs(UnmanagedType.Struct)] object ItemKey);
    }

    /// <summary>
    /// Parameter collection with the common members, plus Append (DispId 101) and Delete (DispId
    /// 102) for changing its contents.
    /// </summary>
    [DefaultMember("_Item")]
    [Guid("70DDBF57-A044-11D5-B202-00C04F89FA21")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface FenritorParams {
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        FenritorParam _Item([MarshalAs(UnmanagedType.Struct)] object ItemKey);
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        FenritorParam Item([MarshalAs(UnmanagedType.Struct)] object ItemKey);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void Refresh();
        /// <summary>
        /// Delete takes a VARIANT key, just like _Item and Item.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(102)]
        void Delete([MarshalAs(UnmanagedType.Struct)] object varKey);
        /// <summary>
        /// The argument is marshaled as a COM interface pointer; a managed object passed here is
        /// exposed through a COM callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(101)]
        void Append([MarshalAs(UnmanagedType.Interface)] FenritorParam pObject);
    }

    /// <summary>
    /// Declares no members, so from C# it acts only as a typed handle returned by
    /// FenritorParams.Item and _Item and passed back to Append.
    /// </summary>
    [Guid("70DDBF5A-A044-11D5-B202-00C04F89FA21")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface FenritorParam {
    }

    /// <summary>
    /// Same shape as FenritorParams with FenritorProperty elements, including Append and Delete.
    /// </summary>
    [DefaultMember("_Item")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("52744652-6D8E-11D6-BF9D-00047592DD0A")]
    public interface FenritorProperties {
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        FenritorProperty _Item([MarshalAs(UnmanagedType.Struct)] object ItemKey);
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        FenritorProperty Item([MarshalAs(UnmanagedType.Struct)] object ItemKey);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void Refresh();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(102)]
        void Delete([MarshalAs(UnmanagedType.Struct)] object varKey);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(101)]
        void Append([MarshalAs(UnmanagedType.Interface)] FenritorProperty pObject);
    }

    /// <summary>
    /// Like FenritorParam, a member-less handle returned by FenritorProperties and accepted by its
    /// Append.
    /// </summary>
    [Guid("52744655-6D8E-11D6-BF9D-00047592DD0A")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface FenritorProperty {
    }
}
