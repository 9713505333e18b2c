/*
 * Tests the CSV-backed workspace, databases, tables, fields and recordsets through the Fenritor
 * interfaces, one job per test. PeopleFolder's constructor makes a random temp folder holding
 * people.csv (a header and three records), and Dispose deletes it. xUnit builds a new test class
 * instance for each test, so every test starts from the same table. OpenPeople opens that table
 * through a fresh Workspace.
 */
namespace ZendeZo.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;
    using Fenritor;
    using Xunit;

    /// <summary>
    /// A folder holding table people, opened through the stand-in where a program on Windows writes
    /// new FenritorWorkspace().
    /// </summary>
    public abstract class PeopleFolder : IDisposable
    {
        /// <summary>
        /// A random folder name under the temp path, so tests do not share files.
        /// </summary>
        protected readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected PeopleFolder()
        {
            Directory.CreateDirectory(folder);
            // Every age parses as an integer and every born value as a date; score holds 1.5, so
            // it is double rather than integer; names are text, the longest being Anna with 4
            // characters.
            File.WriteAllLines(Path.Combine(folder, "people.csv"), new[] { "name,age,born,score", "Ann,34,1990-02-01,1.5", "bob,27,1997-07-15,2", "Anna,41,1983-11-30,3.25" });
        }

        public void Dispose()
        {
            // Recursive, so files and subfolders a test adds, such as made, go too.
            Directory.Delete(folder, true);
        }

        protected FenritorRecordset OpenPeople()
        {
            FenritorWorkspace workspace = new Workspace();
            return workspace.OpenDatabase(folder, 0, enumDialogOptions.fenritorNone).OpenRecordset("people", enumRecordsetType.fenritorOpenDynaset, 0);
        }
    }

    /// <summary>
    /// One test a job that a program does through the library.
    /// </summary>
    public class JobTests : PeopleFolder
    {

        [Fact]
        public void WorkspaceOpensCreatesAndClosesDatabases()
        {
            FenritorWorkspace workspace = new Workspace();
            FenritorDatabase database = workspace.OpenDatabase(folder, enumDatabaseOption.fenritorOptimize, enumDialogOptions.fenritorNone);
            Assert.Equal(Path.GetFileName(folder), database.Name);
            Assert.Equal(folder, database.Connect);
            Assert.Equal(enumDatabaseType.fenritorASCII, database.Type);
            Assert.Same(workspace, database.Workspace);
            Assert.Null(workspace.OpenDatabase(Path.Combine(folder, "missing"), 0, enumDialogOptions.fenritorNone));

            // The folder is created first, then opened; its name is the last path segment.
            FenritorDatabase created = workspace.CreateDatabase(Path.Combine(folder, "made"), 0);
            Assert.Equal("made", created.Name);
            Assert.True(Directory.Exists(created.Connect));

            database.OpenRecordset("people", enumRecordsetType.fenritorOpenTable, 0);
            workspace.Close();
            // Closing the workspace closes each database, which closes its open recordsets and
            // takes them off its Recordsets.
            Assert.Equal(0, database.Recordsets.Count);
        }

        [Fact]
        public void SavedConnectionsOpenTheirDataSource()
        {
            FenritorWorkspace workspace = new Workspace();
            FenritorConnections connections = workspace.Connections(enumDatabaseType.fenritorASCII);
            Assert.Same(connections, workspace.Connections(enumDatabaseType.fenritorASCII));

            connections.Append(new Connection(folder));
            Assert.Equal(1, connections.Count);
            // A connection's name is its folder, so it is found both at position 0 and by that
            // path.
            Assert.Same(connections.Item(0), connections._Item(folder));
            Assert.Equal(folder, connections.Item(folder).OpenDatabase(0, enumDialogOptions.fenritorNone).Connect);

            connections.Delete(folder);
            Assert.Equal(0, connections.Count);
        }

        [Fact]
        public void WorkspaceKeepsPropertiesById()
        {
            FenritorWorkspace workspace = new Workspace();
            workspace.PropertySet(7, "value");
            Assert.Equal("value", workspace.PropertyGet(7));
            Assert.Null(workspace.PropertyGet(8));
        }

        [Fact]
        public void TablesAndFieldsDescribeTheFolder()
        {
            FenritorDatabase database = new Workspace().OpenDatabase(folder, 0, enumDialogOptions.fenritorNone);
            FenritorTableDefs tables = database.TableDefs;
            Assert.Equal(1, tables.Count);
            FenritorTableDef people = tables._Item("people");
            Assert.Same(people, tables.Item(0));
            Assert.Equal(3, people.RecordCount);
            Assert.Equal("TABLE", people.Type);

            FenritorField name = people.Fields.Item("name");
            Assert.Equal(new object[] { 0, "people", 4, enumDataType.fenritorText, true, false },
                new object[] { name.OrdinalPosition, name.TableName, name.Size, name.Type, name.IsString, name.IsNumeric });
            FenritorField age = people.Fields._Item(1);
            Assert.Equal(new object[] { "age", enumDataType.fenritorLong, true, (int)VarEnum.VT_I4 }, new object[] { age.Name, age.Type, age.IsNumeric, age.VariantDataType });
            Assert.True(people.Fields.Item("born").IsDateTime);
            Assert.Equal(enumDataType.fenritorDouble, people.Fields.Item(3).Type);

            File.WriteAllLines(Path.Combine(folder, "cities.csv"), new[] { "city", "Oslo" });
            tables.Refresh();
            Assert.Equal(2, tables.Count);
        }

        [Fact]
        public void RecordsetWalksFromFirstToLast()
        {
            FenritorDatabase database = new Workspace().OpenDatabase(folder, 0, enumDialogOptions.fenritorNone);
            Assert.Null(database.OpenRecordset("nothing", enumRecordsetType.fenritorOpenTable, 0));
            FenritorRecordset recordset = database.TableDefs.Item("people").OpenRecordset(enumRecordsetType.fenritorOpenTable, 0);
            // Recordsets finds an open recordset by SaveQuery, which gives its table name.
            Assert.Same(recordset, database.Recordsets.Item("people"));
            List<int> visited = new List<int>();
            recordset.ChangeRecord += number => visited.Add(number);

            // Trace: 1, 2, 3; the next MoveNext to 4 is past the last record and ignored;
            // MovePrevious goes back to 2, MoveFirst to 1; the last MovePrevious to 0 is ignored
            // too.
            recordset.MoveFirst();
            recordset.MoveNext();
            recordset.MoveLast();
            recordset.MoveNext();
            recordset.MovePrevious();
            recordset.MoveFirst();
            recordset.MovePrevious();
            Assert.Equal(new[] { 1, 2, 3, 2, 1 }, visited);

            Assert.Equal("people", recordset.SaveQuery());
            recordset.MoveLast();
            // Requery rereads the file and resets the position before moving to record 1, so
            // record 1 is noticed even though the last move went to 3.
            Assert.True(recordset.Requery());
            Assert.Equal(1, visited[visited.Count - 1]);
            File.Delete(Path.Combine(folder, "people.csv"));
            // With the file gone the reread gives null, so Requery returns false and keeps the
            // records it had.
            Assert.False(recordset.Requery());

            recordset.Close();
            Assert.Equal(0, database.Recordsets.Count);
        }

        [Fact]
        public void FindsRecordsByFieldAndOptions()
        {
            FenritorRecordset recordset = OpenPeople();
            // No search has set a value yet, so FindNext returns 0.
            Assert.Equal(0, recordset.FindNext());
            // Options 0 mean a case-insensitive substring match: an is in Ann (record 1) and Anna
            // (3), not in bob.
            Assert.Equal(1, recordset.FindFirst("name", "an", 0));
            Assert.Equal(3, recordset.FindNext());
            // From record 4 there is nothing left, so 0 and the current record stays 3; FindPrev
            // then searches 2, then 1, and finds Ann.
            Assert.Equal(0, recordset.FindNext());
            Assert.Equal(1, recordset.FindPrev());
            // Field 0 given as a number, searching backward from record 3.
            Assert.Equal(3, recordset.FindLast(0, "AN", 0));
            Assert.Equal(0, recordset.FindFirst("name", "AN", enumFindOptions.fenritorMatchCase));
            // Whole matching without case: Ann equals ANN ignoring case, Anna does not.
            Assert.Equal(1, recordset.FindFirst("name", "ANN", enumFindOptions.fenritorMatchWholeOnly));
            // The number 27 becomes the text 27 and is compared with the age column's text.
            Assert.Equal(2, recordset.FindFirst("age", 27, enumFindOptions.fenritorMatchCaseAndWholeOnly));
            // An unknown field name gives index -1, so no search runs.
            Assert.Equal(0, recordset.FindFirst("nofield", "Ann", 0));
        }

        [Fact]
        public void NoticesReachAttachedHandlersUntilDetached()
        {
            FenritorRecordset recordset = OpenPeople();
            List<int> records = new List<int>();
            INotifyRecordsetEvent_ChangeRecordEventHandler handler = number => records.Add(number);
            recordset.ChangeRecord += handler;
            recordset.MoveNext();
            Assert.Equal(new[] { 1 }, records);

            // The last removal unadvises the sink, then releases the connection point, which needs COM.
            Assert.Throws<PlatformNotSupportedException>(() => recordset.ChangeRecord -= handler);
            // The move to record 2 still happens, but the handler is no longer called.
            recordset.MoveNext();
            Assert.Equal(new[] { 1 }, records);
        }
    }
}
