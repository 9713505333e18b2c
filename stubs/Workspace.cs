// A stand-in for the data component, used because this machine has no COM and not the component.
// An ASCII database is a folder; each NAME.csv in it is table NAME.
namespace Fenritor
{
    using System.Collections.Generic;
    using System.IO;
    using ZendeZo;

    public class Workspace : FenritorWorkspace
    {
        private readonly List<FenritorDatabase> databases = new List<FenritorDatabase>();
        private readonly Dictionary<enumDatabaseType, FenritorConnections> connections = new Dictionary<enumDatabaseType, FenritorConnections>();
        private readonly Dictionary<int, object> properties = new Dictionary<int, object>();

        public void Close()
        {
            foreach (FenritorDatabase database in databases)
            {
                database.Close();
            }
            databases.Clear();
        }

        public FenritorDatabase CreateDatabase(string Connect, int Options)
        {
            Directory.CreateDirectory(Connect);
            return OpenDatabase(Connect, (enumDatabaseOption)Options, enumDialogOptions.fenritorNone);
        }

        public FenritorDatabase OpenDatabase(string Connect, enumDatabaseOption nOptions, enumDialogOptions nUIOptions)
        {
            if (!Directory.Exists(Connect))
            {
                return null;
            }
            Database database = new Database(this, Connect);
            databases.Add(database);
            return database;
        }

        /// <summary>
        /// The component's dialogs are its own windows: none can be shown here.
        /// </summary>
        public int ShowDialog(enumDialogType Type, enumDialogOptions Options, int hParent)
        {
            return 0;
        }

        public FenritorConnections Connections(enumDatabaseType lType)
        {
            FenritorConnections list;
            if (!connections.TryGetValue(lType, out list))
            {
                list = new Connections();
                connections.Add(lType, list);
            }
            return list;
        }

        public object PropertyGet(int PropID)
        {
            object value;
            properties.TryGetValue(PropID, out value);
            return value;
        }

        public void PropertySet(int PropID, object newValue)
        {
            properties[PropID] = newValue;
        }
    }

    public class Connection : FenritorConnection
    {
        internal readonly string Folder;

        public Connection(string folder)
        {
            Folder = folder;
        }

        public FenritorDatabase OpenDatabase(enumDatabaseOption nOptions, enumDialogOptions nUIOptions)
        {
            return new Workspace().OpenDatabase(Folder, nOptions, nUIOptions);
        }
    }

    public class Connections : Collection<FenritorConnection>, FenritorConnections
    {
        public Connections() : base(connection => ((Connection)connection).Folder)
        {
        }

        public void Refresh()
        {
        }

        public void Append(FenritorConnection pObject)
        {
            List.Add(pObject);
        }

        public void Delete(object varKey)
        {
            List.Remove(Item(varKey));
        }

        public int ShowDialog(int lType, int lOptions, int hParent)
        {
            return 0;
        }
    }

    /// <summary>
    /// What the collections share: Count, and Item and _Item by position (from 0) or by name.
    /// </summary>
    public abstract class Collection<T> where T : class
    {
        internal readonly List<T> List = new List<T>();
        private readonly System.Func<T, string> nameOf;

        protected Collection(System.Func<T, string> nameOf)
        {
            this.nameOf = nameOf;
        }

        public int Count
        {
            get { return List.Count; }
            set { }
        }

        public T _Item(object ItemKey)
        {
            return Item(ItemKey);
        }

        public T Item(object ItemKey)
        {
            if (ItemKey is string name)
            {
                return List.Find(item => nameOf(item) == name);
            }
            return ItemKey is int position && position >= 0 && position < List.Count ? List[position] : null;
        }
    }
}
