// A stand-in for the data component, used because this machine has no COM and not the component.
// An ASCII database is a folder; each NAME.csv in it is table NAME, its first line the field names,
// each further line a record, values separated by commas (no quoting).
namespace Fenritor
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using ZendeZo;

    public class Database : FenritorDatabase
    {
        internal readonly Recordsets OpenRecordsets = new Recordsets();

        public Database(FenritorWorkspace workspace, string folder)
        {
            Workspace = workspace;
            Connect = folder;
            Name = _Name = new DirectoryInfo(folder).Name;
            Type = enumDatabaseType.fenritorASCII;
            TableDefs = new TableDefs(this);
            Recordsets = OpenRecordsets;
        }

        public string _Name { get; set; }
        public string Name { get; set; }
        public string Connect { get; set; }
        public FenritorTableDefs TableDefs { get; set; }
        public FenritorRecordsets Recordsets { get; set; }
        public FenritorWorkspace Workspace { get; set; }
        public enumDatabaseType Type { get; set; }

        public void Close()
        {
            foreach (FenritorRecordset recordset in OpenRecordsets.List.ToArray())
            {
                recordset.Close();
            }
        }

        public FenritorRecordset OpenRecordset(string Name, enumRecordsetType Type, int Options)
        {
            string path = Path.Combine(Connect, Name + ".csv");
            if (!File.Exists(path))
            {
                return null;
            }
            Recordset recordset = new Recordset(this, Name, path);
            OpenRecordsets.List.Add(recordset);
            return recordset;
        }

        public int ShowDialog(enumDialogType Type, enumDialogOptions Options, int hParent)
        {
            return 0;
        }
    }

    public class TableDefs : Collection<FenritorTableDef>, FenritorTableDefs
    {
        private readonly Database database;

        public TableDefs(Database database) : base(table => table.Name)
        {
            this.database = database;
            Refresh();
        }

        public void Refresh()
        {
            List.Clear();
            foreach (string path in Directory.GetFiles(database.Connect, "*.csv").OrderBy(path => path, StringComparer.Ordinal))
            {
                List.Add(new TableDef(database, path));
            }
        }
    }

    public class TableDef : FenritorTableDef
    {
        private readonly Database database;
        internal readonly string Path;

        public TableDef(Database database, string path)
        {
            this.database = database;
            Path = path;
            Name = _Name = System.IO.Path.GetFileNameWithoutExtension(path);
            List<string[]> lines = Csv.Read(path);
            RecordCount = lines.Count - 1;
            Type = "TABLE";
            Fields = new Fields(this, lines);
        }

        public string _Name { get; set; }
        public string Name { get; set; }
        public FenritorFields Fields { get; set; }
        public int RecordCount { get; set; }
        public string Type { get; set; }
        public string Description { get; set; }
        public string Schema { get; set; }
        public string Catalog { get; set; }

        public FenritorRecordset OpenRecordset(enumRecordsetType Type, int Options)
        {
            return database.OpenRecordset(Name, Type, Options);
        }
    }

    public class Fields : Collection<FenritorField>, FenritorFields
    {
        private readonly TableDef table;

        public Fields(TableDef table, List<string[]> lines) : base(field => field.Name)
        {
            this.table = table;
            Fill(lines);
        }

        public void Refresh()
        {
            Fill(Csv.Read(table.Path));
        }

        private void Fill(List<string[]> lines)
        {
            List.Clear();
            for (int position = 0; position < lines[0].Length; position++)
            {
                List.Add(new Field(table.Name, lines[0][position], position, lines.Skip(1).Select(record => record[position]).ToArray()));
            }
        }
    }

    public class Field : FenritorField
    {
        public Field(string tableName, string name, int position, string[] values)
        {
            Name = _Name = name;
            TableName = tableName;
            OrdinalPosition = position;
            Size = values.Select(value => value.Length).DefaultIfEmpty().Max();
            CultureInfo invariant = CultureInfo.InvariantCulture;
            if (values.All(value => int.TryParse(value, NumberStyles.Integer, invariant, out _)))
            {
                Type = enumDataType.fenritorLong;
                VariantDataType = (int)VarEnum.VT_I4;
            }
            else if (values.All(value => double.TryParse(value, NumberStyles.Float, invariant, out _)))
            {
                Type = enumDataType.fenritorDouble;
                VariantDataType = (int)VarEnum.VT_R8;
            }
            else if (values.All(value => DateTime.TryParse(value, invariant, DateTimeStyles.None, out _)))
            {
                Type = enumDataType.fenritorDate;
                VariantDataType = (int)VarEnum.VT_DATE;
            }
            else
            {
                Type = enumDataType.fenritorText;
                VariantDataType = (int)VarEnum.VT_BSTR;
            }
            IsNumeric = Type == enumDataType.fenritorLong || Type == enumDataType.fenritorDouble;
            IsString = Type == enumDataType.fenritorText;
            IsDateTime = Type == enumDataType.fenritorDate;
        }

        public string _Name { get; set; }
        public string Name { get; set; }
        public object Value { get; set; }
        public int Size { get; set; }
        public enumDataType Type { get; set; }
        public int OrdinalPosition { get; set; }
        public bool IsNumeric { get; set; }
        public bool IsString { get; set; }
        public bool IsDateTime { get; set; }
        public int VariantDataType { get; set; }
        public short Scale { get; set; }
        public short Precision { get; set; }
        public string TableName { get; set; }
    }

    internal static class Csv
    {
        /// <summary>
        /// The file's lines, split at commas: the field names first, then one line a record, so
        /// that record number n is line n. Null when the file is gone.
        /// </summary>
        internal static List<string[]> Read(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            return File.ReadAllLines(path).Where(line => line.Length > 0).Select(line => line.Split(',')).ToList();
        }
    }
}
