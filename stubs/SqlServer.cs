// Stand-in for SQL Server: LINQ to SQL's commands run on SQLite, with "SELECT TOP (n) ..." sent as "SELECT ... LIMIT n".
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace MvcApplication4.Models
{
    public class SqlServerConnection : SqliteConnection
    {
        public SqlServerConnection(string connectionString) : base(connectionString)
        {
        }

        public override SqliteCommand CreateCommand()
        {
            return new SqlServerCommand { Connection = this, Transaction = Transaction };
        }
    }

    public class SqlServerCommand : SqliteCommand
    {
        public override string CommandText
        {
            get { return base.CommandText; }
            set
            {
                // Leading TOP (n) becomes LIMIT; SqlCommand sends text unchanged.
                Match top = Regex.Match(value, @"^SELECT TOP \((\S+)\) ");
                base.CommandText = top.Success ? "SELECT " + value.Substring(top.Length) + " LIMIT " + top.Groups[1].Value : value;
            }
        }
    }
}
