// A stand-in for the data component, used because this machine has no COM and not the component.
// A recordset holds a table's records and the current record number, and is its own connection point
// for INotifyRecordsetEvent.
namespace Fenritor
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using ZendeZo;

    public class Recordset : FenritorRecordset, IConnectionPointContainer, IConnectionPoint
    {
        private readonly Database database;
        private readonly string name;
        private readonly string path;
        /// <summary>
        /// The field names, then the records: record number n is lines[n].
        /// </summary>
        private List<string[]> lines;
        /// <summary>
        /// 0 until the first move: a recordset opens before its first record.
        /// </summary>
        private int current;
        private readonly Dictionary<int, INotifyRecordsetEvent> sinks = new Dictionary<int, INotifyRecordsetEvent>();
        private int lastCookie;
        private int findField;
        private string findValue;
        private enumFindOptions findOptions;
        private INotifyRecordsetEvent_Event provider;

        public Recordset(Database database, string name, string path)
        {
            this.database = database;
            this.name = name;
            this.path = path;
            lines = Csv.Read(path);
        }

        private int RecordCount
        {
            get { return lines.Count - 1; }
        }

        private void MoveTo(int number)
        {
            if (number < 1 || number > RecordCount || number == current)
            {
                return;
            }
            current = number;
            Notify(sink => sink.ChangeRecord(number));
        }

        private void Notify(Action<INotifyRecordsetEvent> notice)
        {
            foreach (INotifyRecordsetEvent sink in sinks.Values.ToArray())
            {
                notice(sink);
            }
        }

        public void Close()
        {
            database.OpenRecordsets.List.Remove(this);
        }

        public void MoveFirst()
        {
            MoveTo(1);
        }

        public void MovePrevious()
        {
            MoveTo(current - 1);
        }

        public void MoveNext()
        {
            MoveTo(current + 1);
        }

        public void MoveLast()
        {
            MoveTo(RecordCount);
        }

        public int ShowDialog(enumDialogType Type, enumDialogOptions Options, int hParent)
        {
            return 0;
        }

        public bool Requery()
        {
            List<string[]> read = Csv.Read(path);
            if (read == null)
            {
                return false;
            }
            lines = read;
            current = 0;
            MoveTo(1);
            return true;
        }

        public int FindFirst(object varField, object varValue, enumFindOptions lOptions)
        {
            SetCriteria(varField, varValue, lOptions);
            return Find(1, 1);
        }

        public int FindLast(object varField, object varValue, enumFindOptions lOptions)
        {
            SetCriteria(varField, varValue, lOptions);
            return Find(RecordCount, -1);
        }

        public int FindPrev()
        {
            return findValue == null ? 0 : Find(current - 1, -1);
        }

        public int FindNext()
        {
            return findValue == null ? 0 : Find(current + 1, 1);
        }

        private void SetCriteria(object varField, object varValue, enumFindOptions lOptions)
        {
            findField = varField is string field ? Array.IndexOf(lines[0], field) : Convert.ToInt32(varField);
            findValue = Convert.ToString(varValue, CultureInfo.InvariantCulture);
            findOptions = lOptions;
        }

        /// <summary>
        /// Searches from record number start in steps of step; a match becomes the current record.
        /// </summary>
        private int Find(int start, int step)
        {
            if (findField < 0 || findField >= lines[0].Length)
            {
                return 0;
            }
            StringComparison comparison = (findOptions & enumFindOptions.fenritorMatchCase) != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            bool whole = (findOptions & enumFindOptions.fenritorMatchWholeOnly) != 0;
            for (int number = start; number >= 1 && number <= RecordCount; number += step)
            {
                string value = lines[number][findField];
                if (whole ? string.Equals(value, findValue, comparison) : value.Contains(findValue, comparison))
                {
                    MoveTo(number);
                    return number;
                }
            }
            return 0;
        }

        public string SaveQuery()
        {
            return name;
        }

        /// <summary>
        /// What a user does in the component's record dialog: edits a field of the current record.
        /// </summary>
        public void EditField(int fieldIndex, string newValue)
        {
            lines[current][fieldIndex] = newValue;
            Notify(sink => sink.ChangeFieldValue(current, fieldIndex, newValue));
        }

        /// <summary>
        /// What a user does in the component's record dialog: presses Print.
        /// </summary>
        public void PressPrint(int quantity)
        {
            Notify(sink => sink.PrintRecords(quantity));
        }

        /// <summary>
        /// What a user does in the component's record dialog: presses Printer Setup.
        /// </summary>
        public void PressPrinterSetup(int hParent)
        {
            Notify(sink => sink.PrinterSetup(hParent));
        }

        /// <summary>
        /// As the runtime does for a COM recordset: the provider named by the event interface's
        /// ComEventInterface attribute, created once with this recordset as its container.
        /// </summary>
        private INotifyRecordsetEvent_Event Provider
        {
            get
            {
                if (provider == null)
                {
                    Type type = typeof(INotifyRecordsetEvent_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
                    provider = (INotifyRecordsetEvent_Event)Activator.CreateInstance(type, this);
                }
                return provider;
            }
        }

        public event INotifyRecordsetEvent_ChangeRecordEventHandler ChangeRecord
        {
            add { Provider.ChangeRecord += value; }
            remove { Provider.ChangeRecord -= value; }
        }

        public event INotifyRecordsetEvent_ChangeFieldValueEventHandler ChangeFieldValue
        {
            add { Provider.ChangeFieldValue += value; }
            remove { Provider.ChangeFieldValue -= value; }
        }

        public event INotifyRecordsetEvent_PrintRecordsEventHandler PrintRecords
        {
            add { Provider.PrintRecords += value; }
            remove { Provider.PrintRecords -= value; }
        }

        public event INotifyRecordsetEvent_PrinterSetupEventHandler PrinterSetup
        {
            add { Provider.PrinterSetup += value; }
            remove { Provider.PrinterSetup -= value; }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            ppEnum = null;
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ppCP = riid == typeof(INotifyRecordsetEvent).GUID ? this : null;
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = typeof(INotifyRecordsetEvent).GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (INotifyRecordsetEvent)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            sinks.Remove(dwCookie);
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            ppEnum = null;
        }
    }

    public class Recordsets : Collection<FenritorRecordset>, FenritorRecordsets
    {
        public Recordsets() : base(recordset => recordset.SaveQuery())
        {
        }

        /// <summary>
        /// The open recordsets are all listed already: there is nothing to read again.
        /// </summary>
        public void Refresh()
        {
        }
    }
}
