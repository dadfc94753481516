// Stand-in for SQL Server's Entity Framework provider: SqlProviderServices writes each command, run on Mono.Data.Sqlite.
namespace SilverSpoon
{
    using System.Data.Common;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.Entity.SqlServer;
    using System.Text.RegularExpressions;

    public class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        // SQLite wants INSERT INTO for INSERT, and LIMIT n for TOP (n).
        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand sql = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            DbCommand command = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateCommand();
            command.CommandText = Regex.Replace(Regex.Replace(sql.CommandText, @"^INSERT \[", "INSERT INTO ["),
                @"^SELECT TOP \((\d+)\)(.*)$", "SELECT$2 LIMIT $1", RegexOptions.Singleline);
            foreach (DbParameter p in sql.Parameters)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = p.ParameterName;
                parameter.Value = p.Value;
                command.Parameters.Add(parameter);
            }
            return CreateCommandDefinition(command);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The token is always "2008" whatever the connection, unlike SqlProviderServices,
            // which reads the server version.
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }
    }
}
