/*
 * Declares five database engine values, nested in the static Enums holder class.
 */
namespace lanleRa.Database
{
    public static class Enums
    {
        public enum DatabaseType
        {
            SqlServer,
            MySql,
            PostgreSql,
            MariaDb,
            Oracle
        }
    }
}
