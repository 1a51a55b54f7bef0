// Stand-in for Microsoft SQL Server (not the real product): databases as SQLite files, the catalog
// views (sys.*, INFORMATION_SCHEMA.*) computed from the definitions each database keeps, and the
// statements of a batch run against them.
using System.Data;
using Microsoft.Data.Sqlite;

namespace MsSqlServer;

public abstract class Output { }
public sealed class ResultSet : Output { public List<Column> Columns = new(); public List<object[]> Rows = new(); public bool Browse; public bool FormatOnly; }
public sealed class RowCount : Output { public long Count; }
public sealed class DatabaseChange : Output { public string Old, New; }

// What one database holds: its tables, indexes, views and procedures, read from its __objects table.
public sealed class Catalog
{
    public string Database;
    public List<(int Id, TableDef Table)> Tables = new();
    public List<(string Table, KeyDef Index)> Indexes = new();
    public List<(int Id, string Name, string Type, string Definition)> Modules = new();
    public Dictionary<int, (string Name, string Type)> Objects = new();

    public static Catalog Load(SqliteConnection conn, string database)
    {
        var catalog = new Catalog { Database = database };
        var cmd = conn.CreateCommand();
        cmd.CommandText = "SELECT object_id, name, type, definition FROM main.__objects ORDER BY object_id";
        using (var r = cmd.ExecuteReader())
            while (r.Read())
            {
                int id = r.GetInt32(0);
                string type = r.GetString(2), definition = r.GetString(3);
                var parser = new Parser(Lexer.Statements(Lexer.Tokenize(definition))[0]);
                if (type == "U") catalog.Tables.Add((id, parser.CreateTable()));
                else if (type == "IX") catalog.Indexes.Add(parser.CreateIndex());
                else catalog.Modules.Add((id, r.GetString(1), type, definition));
                if (type != "IX") catalog.Objects[id] = (r.GetString(1), type);
            }
        int next = catalog.Objects.Keys.DefaultIfEmpty(0).Max() + 1;
        foreach (var (_, table) in catalog.Tables)
        {
            if (table.PrimaryKey != null) catalog.Objects[next++] = (table.PrimaryKey.Name, "PK");
            foreach (var u in table.Uniques) catalog.Objects[next++] = (u.Name, "UQ");
            foreach (var fk in table.ForeignKeys) catalog.Objects[next++] = (fk.Name, "F");
        }
        return catalog;
    }

    public TableDef Table(string name) => Tables.Select(t => t.Table).FirstOrDefault(t => t.Name.Equals(name, StringComparison.OrdinalIgnoreCase));

    public int? ObjectId(string name, string type = null)
    {
        foreach (var o in Objects)
            if (o.Value.Name.Equals(name, StringComparison.OrdinalIgnoreCase) && (type == null || o.Value.Type == type)) return o.Key;
        return null;
    }
}

public sealed class Engine
{
    public readonly string DataDir;
    public readonly object Lock = new object();
    public int Version;
    readonly Dictionary<string, Catalog> catalogs = new(StringComparer.OrdinalIgnoreCase);

    public Engine(string dataDir)
    {
        DataDir = dataDir;
        Directory.CreateDirectory(dataDir);
        using var master = Open("master");
        Run(master, "CREATE TABLE IF NOT EXISTS __databases (database_id INTEGER PRIMARY KEY, name TEXT COLLATE NOCASE UNIQUE)");
        Run(master, "INSERT OR IGNORE INTO __databases VALUES (1, 'master')");
    }

    public string FileOf(string database) => Path.Combine(DataDir, database.ToLowerInvariant() + ".db");

    public SqliteConnection Open(string database)
    {
        var conn = new SqliteConnection("Data Source=" + FileOf(database) + ";Pooling=False");
        conn.Open();
        Run(conn, "CREATE TABLE IF NOT EXISTS __objects (object_id INTEGER PRIMARY KEY, name TEXT COLLATE NOCASE, type TEXT, definition TEXT)");
        return conn;
    }

    public static void Run(SqliteConnection conn, string sql, params (string, object)[] args)
    {
        var cmd = conn.CreateCommand();
        cmd.CommandText = sql;
        foreach (var (n, v) in args) cmd.Parameters.AddWithValue(n, v ?? DBNull.Value);
        cmd.ExecuteNonQuery();
    }

    public List<(int Id, string Name)> Databases()
    {
        using var master = Open("master");
        var cmd = master.CreateCommand();
        cmd.CommandText = "SELECT database_id, name FROM __databases ORDER BY database_id";
        var list = new List<(int, string)>();
        using var r = cmd.ExecuteReader();
        while (r.Read()) list.Add((r.GetInt32(0), r.GetString(1)));
        return list;
    }

    public string Exists(string database) => Databases().Select(d => d.Name).FirstOrDefault(n => n.Equals(database, StringComparison.OrdinalIgnoreCase));

    public void CreateDatabase(string name)
    {
        if (Exists(name) != null) throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
        using (var master = Open("master"))
            Run(master, "INSERT INTO __databases VALUES ((SELECT max(4, max(database_id)) + 1 FROM __databases), @n)", ("@n", name));
        Open(name).Dispose();
        Changed(name);
    }

    public Catalog CatalogOf(string database, SqliteConnection conn)
    {
        if (!catalogs.TryGetValue(database, out var c)) catalogs[database] = c = Catalog.Load(conn, database);
        return c;
    }

    public void Changed(string database) { catalogs.Remove(database); Version++; }
}

// One connection's state: its database, its SET options, and the statements it runs.
public sealed class Session : IDisposable
{
    readonly Engine engine;
    public string Database;
    SqliteConnection conn;
    int catalogVersion = -1;
    bool formatOnly, browse;
    Dictionary<string, object> parameters = new(StringComparer.OrdinalIgnoreCase);

    public Session(Engine engine, string database)
    {
        this.engine = engine;
        Use(database);
    }

    public void Dispose() => conn?.Dispose();

    Catalog Catalog => engine.CatalogOf(Database, conn);

    public void Use(string database)
    {
        string name = engine.Exists(database) ?? throw new SqlError(911, $"Database '{database}' does not exist. Make sure that the name is entered correctly.");
        conn?.Dispose();
        conn = engine.Open(name);
        Database = name;
        catalogVersion = -1;
        Engine.Run(conn, "ATTACH DATABASE ':memory:' AS sys");
        Engine.Run(conn, "ATTACH DATABASE ':memory:' AS information_schema");
        // OBJECT_ID here takes one argument and looks up only the last part of the name, across
        // all object types, so any schema or database prefix is ignored. SQL Server's OBJECT_ID
        // also takes an object type argument and looks the name up in the database the prefix
        // names.
        conn.CreateFunction("OBJECT_ID", (string n) => n == null ? null : Catalog.ObjectId(LastPart(n)));
        conn.CreateFunction("OBJECT_NAME", (long? id) => id != null && Catalog.Objects.TryGetValue((int)id, out var o) ? o.Name : null);
        // OBJECT_SCHEMA_NAME answers "dbo" for every id in the catalog, whereas SQL Server returns
        // the schema the object really belongs to.
        conn.CreateFunction("OBJECT_SCHEMA_NAME", (long? id) => id != null && Catalog.Objects.ContainsKey((int)id) ? "dbo" : null);
        // QUOTENAME here takes one argument, always uses brackets and has no length limit. SQL
        // Server's also takes a quote character and returns NULL for input longer than 128
        // characters.
        conn.CreateFunction("QUOTENAME", (string s) => s == null ? null : "[" + s.Replace("]", "]]") + "]");
    }

    public void Reset(string database)
    {
        formatOnly = browse = false;
        if (!database.Equals(Database, StringComparison.OrdinalIgnoreCase)) Use(database);
    }

    static string LastPart(string name)
    {
        var tokens = Lexer.Tokenize(name);
        return tokens.Count == 0 ? name : tokens[^1].Value;
    }

    // Runs a batch; outputs are added as they come, and an error ends the batch.
    public void Execute(string batch, Dictionary<string, object> args, List<Output> outputs)
    {
        parameters = args ?? new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        foreach (var statement in Lexer.Statements(Lexer.Tokenize(batch)))
        {
            try
            {
                Statement(statement, batch, outputs);
            }
            catch (SqliteException e)
            {
                throw Translate(e);
            }
        }
    }

    static SqlError Translate(SqliteException e)
    {
        string m = e.Message;
        string Quoted(string prefix) => m.Substring(m.IndexOf(prefix) + prefix.Length).TrimEnd('\'', '.');
        if (m.Contains("no such table: ")) return new SqlError(208, $"Invalid object name '{Quoted("no such table: ").Replace("main.", "")}'.");
        if (m.Contains("no such column: ")) return new SqlError(207, $"Invalid column name '{Quoted("no such column: ")}'.");
        // Every SQLite uniqueness failure becomes error 2627 here, including one on a unique
        // index, which SQL Server reports as 2601.
        if (m.Contains("UNIQUE constraint failed") || m.Contains("PRIMARY KEY")) return new SqlError(2627, "Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key. " + m, 14);
        if (m.Contains("NOT NULL constraint failed")) return new SqlError(515, "Cannot insert the value NULL into a column that does not allow nulls. " + m);
        if (m.Contains("syntax error"))
        {
            int q = m.IndexOf('"');
            return new SqlError(102, $"Incorrect syntax near '{(q >= 0 ? m.Substring(q + 1, m.IndexOf('"', q + 1) - q - 1) : m)}'.", 15);
        }
        return new SqlError(50000, m);
    }

    void Statement(List<Token> s, string batch, List<Output> outputs)
    {
        var first = s[0];
        // Only FMTONLY and NO_BROWSETABLE change anything. Any other SET statement, such as SET
        // NOCOUNT ON or a variable assignment, is accepted and ignored here, while SQL Server
        // applies it.
        if (first.Is("SET"))
        {
            bool on = s.Count > 2 && s[^1].Is("ON");
            if (s[1].Is("FMTONLY")) formatOnly = on;
            else if (s[1].Is("NO_BROWSETABLE")) browse = on;
            return;
        }
        if (first.Is("USE"))
        {
            string old = Database;
            Use(s[1].Value);
            outputs.Add(new DatabaseChange { Old = old, New = Database });
            return;
        }
        if (first.Is("CREATE") && s.Count > 2)
        {
            Create(s, batch);
            return;
        }
        if (first.Is("DROP") && s.Count > 2)
        {
            Drop(s);
            return;
        }
        if (first.Is("EXEC") || first.Is("EXECUTE"))
        {
            Exec(s, outputs);
            return;
        }
        if (first.Is("INSERT"))
        {
            outputs.Add(new RowCount { Count = Insert(s) });
            return;
        }
        var cmd = Command(Translator.ToSqlite(s));
        if (!first.Is("SELECT"))
        {
            outputs.Add(new RowCount { Count = cmd.ExecuteNonQuery() });
            return;
        }
        RefreshCatalogViews();
        outputs.Add(Select(cmd));
    }

    SqliteCommand Command(string sql)
    {
        var cmd = conn.CreateCommand();
        cmd.CommandText = sql;
        foreach (var p in parameters)
            if (sql.Contains(p.Key, StringComparison.OrdinalIgnoreCase))
                cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
        return cmd;
    }

    ResultSet Select(SqliteCommand cmd)
    {
        var result = new ResultSet { Browse = browse, FormatOnly = formatOnly };
        var catalog = Catalog;
        using var r = cmd.ExecuteReader();
        var schema = r.GetSchemaTable();
        while (r.Read())
        {
            var row = new object[r.FieldCount];
            r.GetValues(row);
            result.Rows.Add(row);
        }
        for (int i = 0; i < r.FieldCount; i++)
        {
            var info = schema.Rows[i];
            var column = new Column { Name = r.GetName(i) };
            string baseTable = info["BaseTableName"] as string, baseColumn = info["BaseColumnName"] as string;
            var table = (info["BaseCatalogName"] as string) == "main" && baseTable != null ? catalog.Table(baseTable) : null;
            var def = table?.Column(baseColumn);
            if (def != null)
            {
                column.Type = def.SqlType;
                column.Nullable = def.Nullable;
                column.Identity = def.Identity;
                column.Expression = false;
                column.BaseTable = table.Name;
                column.BaseColumn = def.Name;
                column.IsKey = table.PrimaryKey?.Columns.Any(k => k.Column.Equals(def.Name, StringComparison.OrdinalIgnoreCase)) == true;
            }
            else
            {
                string declared = (info["DataTypeName"] as string ?? "").ToLowerInvariant();
                column.Type = declared is "int" or "bigint" or "smallint" ? SqlType.FromDeclared(declared, null, null, null) : SqlType.FromValues(result.Rows.Select(x => x[i]));
            }
            result.Columns.Add(column);
        }
        return result;
    }

    void Create(List<Token> s, string batch)
    {
        // CREATE PROCEDURE only stores the text in __objects without parsing its body, so a
        // procedure with a syntax error is still created. SQL Server rejects it when the procedure
        // is created.
        string kind = s[1].Text.ToUpperInvariant();
        if (kind == "DATABASE")
        {
            engine.CreateDatabase(s[2].Value);
            return;
        }
        string definition = batch.Substring(s[0].Start, s[^1].End - s[0].Start);
        var catalog = Catalog;
        if (kind == "TABLE")
        {
            var table = new Parser(s).CreateTable();
            if (catalog.Table(table.Name) != null) throw new SqlError(2714, $"There is already an object named '{table.Name}' in the database.");
            Engine.Run(conn, table.SqliteDdl());
            Keep(table.Name, "U", definition);
        }
        else if (kind == "VIEW")
        {
            string name = new Parser(s).ModuleName();
            int asAt = s.FindIndex(t => t.Is("AS"));
            Engine.Run(conn, "CREATE VIEW " + TableDef.Q(name) + " AS " + Translator.ToSqlite(s.GetRange(asAt + 1, s.Count - asAt - 1)));
            Keep(name, "V", batch.Substring(s[0].Start));
        }
        else if (kind == "PROCEDURE" || kind == "PROC")
            Keep(new Parser(s).ModuleName(), "P", batch.Substring(s[0].Start));
        else
        {
            var (tableName, index) = new Parser(s).CreateIndex();
            var table = catalog.Table(tableName) ?? throw new SqlError(1088, $"Cannot find the object \"{tableName}\" because it does not exist or you do not have permissions.");
            Engine.Run(conn, "CREATE " + (index.Unique ? "UNIQUE " : "") + "INDEX " + TableDef.Q(index.Name) + " ON " + TableDef.Q(table.Name) + " (" +
                string.Join(", ", index.Columns.Select(c => TableDef.Q(c.Column) + (c.Desc ? " DESC" : ""))) + ")");
            Keep(index.Name, "IX", definition);
        }
    }

    // DROP TABLE | PROCEDURE name: the object and its definition are gone.
    void Drop(List<Token> s)
    {
        string name = new Parser(s.GetRange(2, s.Count - 2)).ObjectName();
        // Anything dropped other than a table is looked up as a procedure, so DROP VIEW ends in
        // error 3701 here, while SQL Server drops the view.
        int id = Catalog.ObjectId(name, s[1].Is("TABLE") ? "U" : "P")
            ?? throw new SqlError(3701, $"Cannot drop the {s[1].Text.ToLowerInvariant()} '{name}', because it does not exist or you do not have permission.");
        if (s[1].Is("TABLE")) Engine.Run(conn, "DROP TABLE " + TableDef.Q(Catalog.Objects[id].Name));
        Engine.Run(conn, "DELETE FROM __objects WHERE object_id = @i", ("@i", id));
        engine.Changed(Database);
    }

    void Keep(string name, string type, string definition)
    {
        Engine.Run(conn, "INSERT INTO __objects (name, type, definition) VALUES (@n, @t, @d)", ("@n", name), ("@t", type), ("@d", definition));
        engine.Changed(Database);
    }

    // INSERT [INTO] table [(columns)] VALUES (...), ...: identity columns left out get their next values.
    long Insert(List<Token> s)
    {
        int at = s[1].Is("INTO") ? 2 : 1;
        var p = new Parser(s.GetRange(at, s.Count - at));
        string name = p.ObjectName();
        var table = Catalog.Table(name) ?? throw new SqlError(208, $"Invalid object name '{name}'.");
        int rest = at + s.Skip(at).TakeWhile(t => !t.IsSymbol("(") && !t.Is("VALUES") && !t.Is("SELECT")).Count();
        List<string> columns = null;
        if (s[rest].IsSymbol("("))
        {
            int close = s.FindIndex(rest, t => t.IsSymbol(")"));
            columns = s.GetRange(rest + 1, close - rest - 1).Where(t => t.IsName).Select(t => t.Value).ToList();
            rest = close + 1;
        }
        var identity = table.Columns.FirstOrDefault(c => c.Identity);
        columns ??= table.Columns.Where(c => !c.Identity).Select(c => c.Name).ToList();
        var rows = new List<string>();
        if (s[rest].Is("VALUES"))
        {
            int depth = 0, start = rest + 2;
            for (int i = rest + 1; i < s.Count; i++)
            {
                if (s[i].IsSymbol("(")) depth++;
                if (s[i].IsSymbol(")") && --depth == 0) { rows.Add(Translator.ToSqlite(s.GetRange(start, i - start))); start = i + 3; }
            }
        }
        bool addIdentity = identity != null && rows.Count > 0 && !columns.Contains(identity.Name, StringComparer.OrdinalIgnoreCase);
        long next = 0;
        if (addIdentity)
        {
            // The next identity value is the column's current maximum plus the increment, so a
            // deleted top value is handed out again. SQL Server keeps its own identity counter and
            // does not reuse it.
            var max = Command("SELECT max(" + TableDef.Q(identity.Name) + ") FROM " + TableDef.Q(table.Name)).ExecuteScalar();
            next = max is long m ? m + identity.Increment : identity.Seed;
            columns.Add(identity.Name);
        }
        if (addIdentity)
            for (int i = 0; i < rows.Count; i++, next += identity.Increment) rows[i] += ", " + next;
        string sql = "INSERT INTO " + TableDef.Q(table.Name) + " (" + string.Join(", ", columns.Select(TableDef.Q)) + ") ";
        sql += rows.Count == 0 ? Translator.ToSqlite(s.GetRange(rest, s.Count - rest)) : "VALUES " + string.Join(", ", rows.Select(r => "(" + r + ")"));
        return Command(sql).ExecuteNonQuery();
    }

    // EXEC [sys.]sp_helpindex [@objname =] name
    void Exec(List<Token> s, List<Output> outputs)
    {
        var p = new Parser(s.GetRange(1, s.Count - 1));
        string proc = p.ObjectName();
        // Only sp_helpindex can be executed. Any other name, even a procedure made with CREATE
        // PROCEDURE, gives error 2812 here, where SQL Server would run it.
        if (!proc.Equals("sp_helpindex", StringComparison.OrdinalIgnoreCase))
            throw new SqlError(2812, $"Could not find stored procedure '{proc}'.");
        var arg = s[^1];
        string objname = arg.Type == T.Variable ? Convert.ToString(parameters.GetValueOrDefault(arg.Text)) : arg.Value;
        var table = Catalog.Table(LastPart(objname ?? ""))
            ?? throw new SqlError(15009, $"The object '{objname}' does not exist in database '{Database}' or is invalid for this operation.", 11);
        var keys = new List<KeyDef>();
        if (table.PrimaryKey != null) keys.Add(table.PrimaryKey);
        keys.AddRange(table.Uniques);
        keys.AddRange(Catalog.Indexes.Where(i => i.Table.Equals(table.Name, StringComparison.OrdinalIgnoreCase)).Select(i => i.Index));
        if (keys.Count == 0) return;
        var result = new ResultSet
        {
            Columns =
            {
                new Column { Name = "index_name", Type = new SqlType { Kind = Kind.NVarChar, Length = 128 }, Nullable = false },
                new Column { Name = "index_description", Type = new SqlType { Kind = Kind.NVarChar, Length = 210 } },
                new Column { Name = "index_keys", Type = new SqlType { Kind = Kind.NVarChar, Length = 2126 } }
            }
        };
        foreach (var k in keys.OrderBy(k => k.Name, StringComparer.OrdinalIgnoreCase))
        {
            string description = (k.Clustered ? "clustered" : "nonclustered") + (k.Unique ? ", unique" : "")
                + (k.Primary ? ", primary key" : "") + (k.Unique && !k.Primary && table.Uniques.Contains(k) ? ", unique key" : "") + " located on PRIMARY";
            result.Rows.Add(new object[] { k.Name, description, k.Keys });
        }
        outputs.Add(result);
    }

    // sys.* and INFORMATION_SCHEMA.* as tables in two attached in-memory databases, filled from the catalog.
    void RefreshCatalogViews()
    {
        if (catalogVersion == engine.Version) return;
        var c = Catalog;
        Engine.Run(conn, @"
DROP TABLE IF EXISTS sys.databases; DROP TABLE IF EXISTS sys.columns; DROP TABLE IF EXISTS sys.foreign_key_columns;
DROP TABLE IF EXISTS sys.procedures; DROP TABLE IF EXISTS sys.sql_modules;
DROP TABLE IF EXISTS information_schema.tables; DROP TABLE IF EXISTS information_schema.views; DROP TABLE IF EXISTS information_schema.columns;
CREATE TABLE sys.databases (name nvarchar COLLATE NOCASE, database_id int);
CREATE TABLE sys.columns (object_id int, name nvarchar COLLATE NOCASE, column_id int);
CREATE TABLE sys.foreign_key_columns (constraint_object_id int, constraint_column_id int, parent_object_id int, parent_column_id int, referenced_object_id int, referenced_column_id int);
CREATE TABLE sys.procedures (object_id int, name nvarchar COLLATE NOCASE, type nvarchar);
CREATE TABLE sys.sql_modules (object_id int, definition nvarchar);
CREATE TABLE information_schema.tables (TABLE_CATALOG nvarchar, TABLE_SCHEMA nvarchar, TABLE_NAME nvarchar COLLATE NOCASE, TABLE_TYPE nvarchar);
CREATE TABLE information_schema.views (TABLE_CATALOG nvarchar, TABLE_SCHEMA nvarchar, TABLE_NAME nvarchar COLLATE NOCASE, VIEW_DEFINITION nvarchar);
CREATE TABLE information_schema.columns (TABLE_CATALOG nvarchar, TABLE_SCHEMA nvarchar, TABLE_NAME nvarchar COLLATE NOCASE, COLUMN_NAME nvarchar COLLATE NOCASE,
  ORDINAL_POSITION int, IS_NULLABLE nvarchar, DATA_TYPE nvarchar, CHARACTER_MAXIMUM_LENGTH int);");
        foreach (var (id, name) in engine.Databases())
            Engine.Run(conn, "INSERT INTO sys.databases VALUES (@n, @i)", ("@n", name), ("@i", id));
        foreach (var (id, t) in c.Tables)
        {
            Engine.Run(conn, "INSERT INTO information_schema.tables VALUES (@d, 'dbo', @n, 'BASE TABLE')", ("@d", Database), ("@n", t.Name));
            for (int i = 0; i < t.Columns.Count; i++)
            {
                var col = t.Columns[i];
                Engine.Run(conn, "INSERT INTO sys.columns VALUES (@o, @n, @i)", ("@o", id), ("@n", col.Name), ("@i", i + 1));
                Engine.Run(conn, "INSERT INTO information_schema.columns VALUES (@d, 'dbo', @t, @n, @i, @u, @y, @l)", ("@d", Database), ("@t", t.Name),
                    ("@n", col.Name), ("@i", i + 1), ("@u", col.Nullable ? "YES" : "NO"), ("@y", col.TypeName.ToLowerInvariant()), ("@l", col.MaxLength));
            }
            foreach (var fk in t.ForeignKeys)
            {
                var refTable = c.Tables.FirstOrDefault(x => x.Table.Name.Equals(fk.RefTable, StringComparison.OrdinalIgnoreCase));
                if (refTable.Table == null) continue;
                var refColumns = fk.RefColumns ?? refTable.Table.PrimaryKey?.Columns.Select(k => k.Column).ToList() ?? new List<string>();
                for (int k = 0; k < fk.Columns.Count && k < refColumns.Count; k++)
                    Engine.Run(conn, "INSERT INTO sys.foreign_key_columns VALUES (@c, @k, @p, @pc, @r, @rc)", ("@c", c.ObjectId(fk.Name, "F")), ("@k", k + 1),
                        ("@p", id), ("@pc", t.Columns.FindIndex(x => x.Name.Equals(fk.Columns[k], StringComparison.OrdinalIgnoreCase)) + 1),
                        ("@r", refTable.Id), ("@rc", refTable.Table.Columns.FindIndex(x => x.Name.Equals(refColumns[k], StringComparison.OrdinalIgnoreCase)) + 1));
            }
        }
        foreach (var m in c.Modules)
        {
            Engine.Run(conn, "INSERT INTO sys.sql_modules VALUES (@o, @d)", ("@o", m.Id), ("@d", m.Definition));
            if (m.Type == "P") Engine.Run(conn, "INSERT INTO sys.procedures VALUES (@o, @n, 'P')", ("@o", m.Id), ("@n", m.Name));
            else
            {
                Engine.Run(conn, "INSERT INTO information_schema.tables VALUES (@d, 'dbo', @n, 'VIEW')", ("@d", Database), ("@n", m.Name));
                Engine.Run(conn, "INSERT INTO information_schema.views VALUES (@d, 'dbo', @n, @v)", ("@d", Database), ("@n", m.Name), ("@v", m.Definition));
            }
        }
        catalogVersion = engine.Version;
    }
}
