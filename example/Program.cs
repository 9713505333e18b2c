// Opens a folder of CSV files as a database, prints its tables and fields, walks one table's
// records and finds a value: dotnet run --project example -- FOLDER TABLE [FIELD VALUE]
namespace ZendeZo.Example
{
    using System;
    using Fenritor;

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- FOLDER TABLE [FIELD VALUE]");
                return 1;
            }
            // On Windows this line is `new FenritorWorkspace()`.
            FenritorWorkspace workspace = new Workspace();
            // A folder that does not exist gives null here.
            FenritorDatabase database = workspace.OpenDatabase(args[0], 0, enumDialogOptions.fenritorNone);
            if (database == null)
            {
                Console.Error.WriteLine("no such folder: " + args[0]);
                return 1;
            }
            // Lists every table by position from 0, with its record count and each field's name
            // and type.
            for (int position = 0; position < database.TableDefs.Count; position++)
            {
                FenritorTableDef table = database.TableDefs.Item(position);
                Console.WriteLine(table.Name + ": " + table.RecordCount + " records");
                for (int index = 0; index < table.Fields.Count; index++)
                {
                    Console.WriteLine("  " + table.Fields.Item(index).Name + ": " + table.Fields.Item(index).Type);
                }
            }
            // Null when the folder has no TABLE.csv.
            FenritorRecordset recordset = database.OpenRecordset(args[1], enumRecordsetType.fenritorOpenSnapshot, 0);
            if (recordset == null)
            {
                Console.Error.WriteLine("no such table: " + args[1]);
                return 1;
            }
            // Set before the first move so that every record reached is printed.
            recordset.ChangeRecord += number => Console.WriteLine("record " + number);
            recordset.MoveFirst();
            // Starts at 1 because MoveFirst already stands on record 1: with 3 records MoveNext
            // runs twice, printing records 2 and 3.
            for (int number = 1; number < database.TableDefs.Item(args[1]).RecordCount; number++)
            {
                recordset.MoveNext();
            }
            if (args.Length >= 4)
            {
                // Whole-value match ignoring case; prints the first matching record number, or 0
                // when none matches.
                Console.WriteLine(args[2] + " = " + args[3] + ": record " + recordset.FindFirst(args[2], args[3], enumFindOptions.fenritorMatchWholeOnly));
            }
            // Also closes each database opened here and its open recordsets.
            workspace.Close();
            return 0;
        }
    }
}
