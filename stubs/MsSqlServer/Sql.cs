// Stand-in for Microsoft SQL Server (not the real product): T-SQL tokens, statements, the CREATE TABLE
// and CREATE INDEX definitions it keeps, and the rewriting of T-SQL queries into SQLite's dialect.
using System.Text;

namespace MsSqlServer;

public sealed class SqlError : Exception
{
    public int Number;
    public int Severity;
    public SqlError(int number, string message, int severity = 16) : base(message) { Number = number; Severity = severity; }
}

public enum T { Word, Name, String, Number, Binary, Variable, Symbol }

public sealed class Token
{
    public T Type;
    public string Text;    // as written
    public string Value;   // a name without its brackets or quotes, a string's content
    public bool Unicode;   // N'...'
    public int Start, End;

    public bool Is(string word) => Type == T.Word && Text.Equals(word, StringComparison.OrdinalIgnoreCase);
    public bool IsSymbol(string s) => Type == T.Symbol && Text == s;
    public bool IsName => Type == T.Word || Type == T.Name;
    public override string ToString() => Text;
}

public static class Lexer
{
    public static List<Token> Tokenize(string sql)
    {
        var list = new List<Token>();
        int i = 0;
        while (i < sql.Length)
        {
            char c = sql[i];
            int start = i;
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && At(sql, i + 1) == '-') { while (i < sql.Length && sql[i] != '\n') i++; continue; }
            if (c == '/' && At(sql, i + 1) == '*')
            {
                int depth = 0;
                do
                {
                    if (sql[i] == '/' && At(sql, i + 1) == '*') { depth++; i += 2; }
                    else if (sql[i] == '*' && At(sql, i + 1) == '/') { depth--; i += 2; }
                    else i++;
                } while (depth > 0 && i < sql.Length);
                continue;
            }
            Token t;
            if ((c == 'N' || c == 'n') && At(sql, i + 1) == '\'')
            {
                i++;
                t = new Token { Type = T.String, Value = Quoted(sql, ref i, '\'', '\''), Unicode = true };
            }
            else if (c == '\'') t = new Token { Type = T.String, Value = Quoted(sql, ref i, '\'', '\'') };
            else if (c == '[') t = new Token { Type = T.Name, Value = Quoted(sql, ref i, '[', ']') };
            else if (c == '"') t = new Token { Type = T.Name, Value = Quoted(sql, ref i, '"', '"') };
            else if (c == '0' && (At(sql, i + 1) == 'x' || At(sql, i + 1) == 'X'))
            {
                i += 2;
                while (i < sql.Length && Uri.IsHexDigit(sql[i])) i++;
                t = new Token { Type = T.Binary, Value = sql.Substring(start + 2, i - start - 2) };
            }
            else if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(sql, i + 1))))
            {
                while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                if (i < sql.Length && (sql[i] == 'e' || sql[i] == 'E'))
                {
                    i++;
                    if (i < sql.Length && (sql[i] == '+' || sql[i] == '-')) i++;
                    while (i < sql.Length && char.IsDigit(sql[i])) i++;
                }
                t = new Token { Type = T.Number };
            }
            else if (c == '@')
            {
                i++;
                if (At(sql, i) == '@') i++;
                while (i < sql.Length && IsWordChar(sql[i])) i++;
                t = new Token { Type = T.Variable };
            }
            else if (char.IsLetter(c) || c == '_' || c == '#')
            {
                while (i < sql.Length && IsWordChar(sql[i])) i++;
                t = new Token { Type = T.Word };
            }
            else
            {
                string two = i + 1 < sql.Length ? sql.Substring(i, 2) : "";
                i += two is "<=" or ">=" or "<>" or "!=" ? 2 : 1;
                t = new Token { Type = T.Symbol };
            }
            t.Start = start;
            t.End = i;
            t.Text = sql.Substring(start, i - start);
            t.Value ??= t.Text;
            list.Add(t);
        }
        return list;
    }

    static char At(string s, int i) => i < s.Length ? s[i] : '\0';
    static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$' || c == '@';

    static string Quoted(string sql, ref int i, char open, char close)
    {
        var sb = new StringBuilder();
        i++;
        while (i < sql.Length)
        {
            if (sql[i] == close)
            {
                if (At(sql, i + 1) == close) { sb.Append(close); i += 2; continue; }
                i++;
                return sb.ToString();
            }
            sb.Append(sql[i++]);
        }
        throw new SqlError(105, $"Unclosed quotation mark after the character string '{sb}'.", 15);
    }

    // A batch's statements: a semicolon ends one, and so does a keyword that begins another.
    public static List<List<Token>> Statements(List<Token> tokens)
    {
        var result = new List<List<Token>>();
        var current = new List<Token>();
        int depth = 0;
        foreach (var t in tokens)
        {
            if (t.IsSymbol("(")) depth++;
            if (t.IsSymbol(")")) depth--;
            bool wholeBatch = current.Count > 1 && current[0].Is("CREATE") && (current[1].Is("VIEW") || current[1].Is("PROCEDURE") || current[1].Is("PROC"));
            if (!wholeBatch && t.IsSymbol(";") && depth == 0)
            {
                if (current.Count > 0) result.Add(current);
                current = new List<Token>();
                continue;
            }
            if (!wholeBatch && depth == 0 && current.Count > 0 && StartsStatement(t, current)) { result.Add(current); current = new List<Token>(); }
            current.Add(t);
        }
        if (current.Count > 0) result.Add(current);
        return result;
    }

    static readonly string[] Starters = { "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "EXEC", "EXECUTE", "CREATE", "USE", "DECLARE", "DROP" };

    static bool StartsStatement(Token t, List<Token> current)
    {
        if (t.Type != T.Word || !Starters.Any(t.Is)) return false;
        var prev = current[^1];
        if (t.Is("SELECT") && (current[0].Is("INSERT") || prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT"))) return false;
        if (t.Is("SET") && current[0].Is("UPDATE")) return false;
        return true;
    }
}

public sealed class ColumnDef
{
    public string Name;
    public string TypeName;
    public int? Length, Precision, Scale;
    public bool Nullable = true;
    public bool Identity;
    public long Seed = 1, Increment = 1;
    public string Default;

    public SqlType SqlType => SqlType.FromDeclared(TypeName, Length, Precision, Scale);

    // CHARACTER_MAXIMUM_LENGTH as INFORMATION_SCHEMA.COLUMNS gives it.
    public int? MaxLength => TypeName.ToLowerInvariant() switch
    {
        "char" or "varchar" or "nchar" or "nvarchar" or "binary" or "varbinary" => Length ?? 1,
        "text" or "image" => int.MaxValue,
        "ntext" => 1073741823,
        "xml" => -1,
        _ => null
    };

    public string SqliteType => TypeName + (Length > 0 ? $"({Length})" : Precision != null ? $"({Precision},{Scale ?? 0})" : "");
}

public sealed class KeyDef
{
    public string Name;
    public bool Primary, Unique, Clustered;
    public List<(string Column, bool Desc)> Columns = new();
    public string Keys => string.Join(", ", Columns.Select(c => c.Desc ? c.Column + "(-)" : c.Column));
}

public sealed class ForeignKeyDef
{
    public string Name;
    public List<string> Columns = new();
    public string RefTable;
    public List<string> RefColumns = new();
}

public sealed class TableDef
{
    public string Name;
    public List<ColumnDef> Columns = new();
    public KeyDef PrimaryKey;
    public List<KeyDef> Uniques = new();
    public List<ForeignKeyDef> ForeignKeys = new();

    public ColumnDef Column(string name) => Columns.FirstOrDefault(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase));

    public string SqliteDdl()
    {
        var parts = Columns.Select(c =>
        {
            bool key = PrimaryKey != null && PrimaryKey.Columns.Any(k => k.Column.Equals(c.Name, StringComparison.OrdinalIgnoreCase));
            return Q(c.Name) + " " + c.SqliteType + (c.Nullable && !key ? "" : " NOT NULL") + (c.Default != null ? " DEFAULT (" + c.Default + ")" : "");
        }).ToList();
        if (PrimaryKey != null) parts.Add("PRIMARY KEY (" + string.Join(", ", PrimaryKey.Columns.Select(k => Q(k.Column) + (k.Desc ? " DESC" : ""))) + ")");
        foreach (var u in Uniques) parts.Add("UNIQUE (" + string.Join(", ", u.Columns.Select(k => Q(k.Column))) + ")");
        return "CREATE TABLE " + Q(Name) + " (" + string.Join(", ", parts) + ")";
    }

    public static string Q(string name) => "[" + name.Replace("]", "]]") + "]";
}

// Reads CREATE TABLE and CREATE INDEX statements, and the names of views and procedures.
public sealed class Parser
{
    readonly List<Token> t;
    int p;
    public Parser(List<Token> tokens) { t = tokens; }

    Token Peek(int k = 0) => p + k < t.Count ? t[p + k] : null;
    bool PeekIs(string word, int k = 0) => Peek(k)?.Is(word) == true;
    bool PeekSymbol(string s) => Peek()?.IsSymbol(s) == true;
    bool Accept(string word) { if (PeekIs(word)) { p++; return true; } return false; }
    bool AcceptSymbol(string s) { if (PeekSymbol(s)) { p++; return true; } return false; }
    Token Next() => p < t.Count ? t[p++] : throw Syntax(null);

    void Expect(string word) { if (!Accept(word)) throw Syntax(Peek()); }
    void ExpectSymbol(string s) { if (!AcceptSymbol(s)) throw Syntax(Peek()); }
    public static SqlError Syntax(Token at) => new SqlError(102, $"Incorrect syntax near '{at?.Text ?? "end of statement"}'.", 15);

    // A possibly qualified object name: its last part.
    public string ObjectName()
    {
        var name = Next();
        if (!name.IsName) throw Syntax(name);
        // The database and schema parts of the name are dropped, whereas SQL Server resolves the
        // object through them.
        while (PeekSymbol(".")) { p++; name = Next(); }
        return name.Value;
    }

    string Identifier() { var n = Next(); if (!n.IsName) throw Syntax(n); return n.Value; }

    List<(string, bool)> KeyColumns()
    {
        var cols = new List<(string, bool)>();
        ExpectSymbol("(");
        do
        {
            string c = Identifier();
            bool desc = Accept("DESC");
            if (!desc) Accept("ASC");
            cols.Add((c, desc));
        } while (AcceptSymbol(","));
        ExpectSymbol(")");
        return cols;
    }

    List<string> Names() => KeyColumns().Select(k => k.Item1).ToList();

    bool Clustering(bool byDefault)
    {
        if (Accept("CLUSTERED")) return true;
        if (Accept("NONCLUSTERED")) return false;
        return byDefault;
    }

    void SkipParenthesized()
    {
        ExpectSymbol("(");
        int depth = 1;
        while (depth > 0) { var n = Next(); if (n.IsSymbol("(")) depth++; if (n.IsSymbol(")")) depth--; }
    }

    void SkipIndexOptions()
    {
        while (true)
        {
            if (Accept("WITH")) SkipParenthesized();
            else if (PeekIs("ON") && !PeekIs("DELETE", 1) && !PeekIs("UPDATE", 1)) { p++; Next(); if (PeekSymbol("(")) SkipParenthesized(); }
            else if (Accept("TEXTIMAGE_ON")) Next();
            else return;
        }
    }

    void ReferentialActions()
    {
        while (PeekIs("ON") && (PeekIs("DELETE", 1) || PeekIs("UPDATE", 1)))
        {
            p += 2;
            if (Accept("NO")) Expect("ACTION");
            else if (Accept("SET")) Next();
            else Expect("CASCADE");
        }
    }

    // CREATE TABLE name ( column | constraint, ... )
    public TableDef CreateTable()
    {
        Expect("CREATE"); Expect("TABLE");
        var table = new TableDef { Name = ObjectName() };
        ExpectSymbol("(");
        do
        {
            if (PeekIs("CONSTRAINT") || PeekIs("PRIMARY") || PeekIs("UNIQUE") || PeekIs("FOREIGN") || PeekIs("CHECK"))
                TableConstraint(table);
            else
                ColumnDefinition(table);
        } while (AcceptSymbol(","));
        ExpectSymbol(")");
        // Storage options after the column list, such as WITH options, ON and TEXTIMAGE_ON, are
        // skipped and kept nowhere, whereas SQL Server applies them.
        SkipIndexOptions();
        if (p < t.Count) throw Syntax(Peek());
        if (table.PrimaryKey != null)
            foreach (var k in table.PrimaryKey.Columns)
                (table.Column(k.Column) ?? throw new SqlError(1911, $"Column name '{k.Column}' does not exist in the target table or view.")).Nullable = false;
        return table;
    }

    void TableConstraint(TableDef table)
    {
        // A CHECK constraint is read and dropped, so its condition is never kept, unlike SQL
        // Server, which enforces it on every change.
        string name = Accept("CONSTRAINT") ? Identifier() : null;
        if (Accept("PRIMARY"))
        {
            Expect("KEY");
            table.PrimaryKey = new KeyDef { Name = name ?? "PK_" + table.Name, Primary = true, Unique = true, Clustered = Clustering(true), Columns = KeyColumns() };
            SkipIndexOptions();
        }
        else if (Accept("UNIQUE"))
        {
            var key = new KeyDef { Name = name, Unique = true, Clustered = Clustering(false), Columns = KeyColumns() };
            key.Name ??= "UQ_" + table.Name + "_" + string.Join("_", key.Columns.Select(c => c.Column));
            table.Uniques.Add(key);
            SkipIndexOptions();
        }
        else if (Accept("FOREIGN"))
        {
            Expect("KEY");
            var fk = new ForeignKeyDef { Name = name, Columns = Names() };
            Expect("REFERENCES");
            fk.RefTable = ObjectName();
            fk.RefColumns = PeekSymbol("(") ? Names() : null;
            fk.Name ??= "FK_" + table.Name + "_" + fk.RefTable;
            // ON DELETE and ON UPDATE actions are read but not stored in the ForeignKeyDef,
            // whereas SQL Server carries out cascades and SET actions.
            ReferentialActions();
            table.ForeignKeys.Add(fk);
        }
        else if (Accept("CHECK")) SkipParenthesized();
        else throw Syntax(Peek());
    }

    void ColumnDefinition(TableDef table)
    {
        var col = new ColumnDef { Name = Identifier(), TypeName = Identifier() };
        if (AcceptSymbol("("))
        {
            if (Accept("MAX")) col.Length = -1;
            else
            {
                int first = int.Parse(Next().Text);
                if (AcceptSymbol(",")) { col.Precision = first; col.Scale = int.Parse(Next().Text); }
                else if (col.TypeName.ToLowerInvariant() is "decimal" or "numeric") col.Precision = first;
                else col.Length = first;
            }
            ExpectSymbol(")");
        }
        table.Columns.Add(col);
        // Among column options, COLLATE and CHECK are read and dropped, and referential actions
        // are not kept, whereas SQL Server applies the collation, enforces the check and carries
        // out the actions.
        while (Peek() != null && !PeekSymbol(",") && !PeekSymbol(")"))
        {
            string name = Accept("CONSTRAINT") ? Identifier() : null;
            if (Accept("NOT")) { Expect("NULL"); col.Nullable = false; }
            else if (Accept("NULL")) col.Nullable = true;
            else if (Accept("IDENTITY"))
            {
                col.Identity = true;
                if (AcceptSymbol("(")) { col.Seed = long.Parse(Next().Text); ExpectSymbol(","); col.Increment = long.Parse(Next().Text); ExpectSymbol(")"); }
            }
            else if (Accept("DEFAULT")) col.Default = DefaultExpression();
            else if (Accept("PRIMARY"))
            {
                Expect("KEY");
                table.PrimaryKey = new KeyDef { Name = name ?? "PK_" + table.Name, Primary = true, Unique = true, Clustered = Clustering(true), Columns = { (col.Name, false) } };
            }
            else if (Accept("UNIQUE"))
                table.Uniques.Add(new KeyDef { Name = name ?? "UQ_" + table.Name + "_" + col.Name, Unique = true, Clustered = Clustering(false), Columns = { (col.Name, false) } });
            else if (Accept("FOREIGN") || PeekIs("REFERENCES"))
            {
                Accept("KEY");
                Expect("REFERENCES");
                var fk = new ForeignKeyDef { Name = name, Columns = { col.Name }, RefTable = ObjectName() };
                fk.RefColumns = PeekSymbol("(") ? Names() : null;
                fk.Name ??= "FK_" + table.Name + "_" + fk.RefTable;
                ReferentialActions();
                table.ForeignKeys.Add(fk);
            }
            else if (Accept("CHECK")) SkipParenthesized();
            else if (Accept("COLLATE")) Next();
            else throw Syntax(Peek());
        }
    }

    string DefaultExpression()
    {
        int start = p, depth = 0;
        while (Peek() != null)
        {
            var n = Peek();
            if (depth == 0 && (n.IsSymbol(",") || n.IsSymbol(")") || n.Is("NOT") || n.Is("NULL") || n.Is("CONSTRAINT") || n.Is("PRIMARY") || n.Is("UNIQUE") || n.Is("REFERENCES") || n.Is("CHECK") || n.Is("IDENTITY"))) break;
            if (n.IsSymbol("(")) depth++;
            if (n.IsSymbol(")")) depth--;
            p++;
        }
        return Translator.ToSqlite(t.GetRange(start, p - start));
    }

    // CREATE [UNIQUE] [CLUSTERED | NONCLUSTERED] INDEX name ON table (columns)
    public (string Table, KeyDef Index) CreateIndex()
    {
        Expect("CREATE");
        var index = new KeyDef { Unique = Accept("UNIQUE") };
        index.Clustered = Clustering(false);
        Expect("INDEX");
        index.Name = Identifier();
        Expect("ON");
        string table = ObjectName();
        index.Columns = KeyColumns();
        // The INCLUDE column list is skipped and kept nowhere, whereas SQL Server stores those
        // columns in the index.
        if (Accept("INCLUDE")) SkipParenthesized();
        SkipIndexOptions();
        return (table, index);
    }

    // CREATE VIEW name ... / CREATE PROC[EDURE] name ...: the name.
    public string ModuleName()
    {
        Expect("CREATE");
        Next();
        return ObjectName();
    }
}

// T-SQL to SQLite: what the converter's queries and the loader's statements use.
public static class Translator
{
    static readonly string[] ClauseEnds = { "FROM", "WHERE", "GROUP", "ORDER", "HAVING", "UNION", "INTO", "EXCEPT", "INTERSECT" };

    public static string ToSqlite(List<Token> tokens)
    {
        tokens = Aliases(tokens);
        var sb = new StringBuilder();
        for (int i = 0; i < tokens.Count; i++)
        {
            var t = tokens[i];
            // dbo.name: the only schema; SQLite would read dbo as an attached database
            if (t.IsName && t.Value.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < tokens.Count && tokens[i + 1].IsSymbol(".") && (i == 0 || !tokens[i - 1].IsSymbol(".")))
            {
                i++;
                continue;
            }
            // ORDER BY @@ROWCOUNT orders by a constant: the rows stay in the table's order
            if (t.Is("ORDER") && i + 2 < tokens.Count && tokens[i + 1].Is("BY") && tokens[i + 2].Text.Equals("@@ROWCOUNT", StringComparison.OrdinalIgnoreCase))
            {
                i += 2;
                continue;
            }
            // @@ROWCOUNT becomes changes(), which in SQLite counts only rows changed by INSERT,
            // UPDATE or DELETE, while SQL Server's @@ROWCOUNT also counts the rows a SELECT
            // returned; and + becomes || only beside a string literal, so two string columns are
            // added by SQLite as numbers rather than joined as in SQL Server.
            string text = t.Type switch
            {
                T.String => "'" + t.Value.Replace("'", "''") + "'",
                T.Binary => "X'" + (t.Value.Length % 2 == 1 ? "0" : "") + t.Value + "'",
                T.Name => TableDef.Q(t.Value),
                T.Variable when t.Text.Equals("@@ROWCOUNT", StringComparison.OrdinalIgnoreCase) => "changes()",
                _ => t.Text
            };
            // + beside a string joins strings
            if (t.IsSymbol("+") && ((i > 0 && tokens[i - 1].Type == T.String) || (i + 1 < tokens.Count && tokens[i + 1].Type == T.String)))
                text = "||";
            if (sb.Length > 0) sb.Append(' ');
            sb.Append(text);
        }
        return sb.ToString();
    }

    // In a select list, "alias = expression" becomes "expression AS alias".
    static List<Token> Aliases(List<Token> t)
    {
        var result = new List<Token>();
        var inList = new Stack<bool>();
        inList.Push(false);
        bool itemStart = false;
        for (int i = 0; i < t.Count; i++)
        {
            var tok = t[i];
            if (tok.IsSymbol("(")) { inList.Push(false); result.Add(tok); itemStart = false; continue; }
            if (tok.IsSymbol(")")) { if (inList.Count > 1) inList.Pop(); result.Add(tok); itemStart = false; continue; }
            if (tok.Is("SELECT"))
            {
                inList.Pop(); inList.Push(true);
                result.Add(tok);
                itemStart = true;
                continue;
            }
            if (inList.Peek() && ClauseEnds.Any(tok.Is)) { inList.Pop(); inList.Push(false); }
            if (inList.Peek() && itemStart && (tok.Is("DISTINCT") || tok.Is("ALL"))) { result.Add(tok); continue; }
            if (inList.Peek() && itemStart && tok.IsName && i + 2 < t.Count && t[i + 1].IsSymbol("="))
            {
                int end = i + 2, depth = 0;
                while (end < t.Count)
                {
                    var e = t[end];
                    if (e.IsSymbol("(")) depth++;
                    if (e.IsSymbol(")")) { if (depth == 0) break; depth--; }
                    if (depth == 0 && (e.IsSymbol(",") || ClauseEnds.Any(e.Is))) break;
                    end++;
                }
                result.AddRange(t.GetRange(i + 2, end - i - 2));
                result.Add(new Token { Type = T.Word, Text = "AS", Value = "AS" });
                result.Add(tok);
                i = end - 1;
                itemStart = false;
                continue;
            }
            itemStart = inList.Peek() && tok.IsSymbol(",");
            result.Add(tok);
        }
        return result;
    }
}
