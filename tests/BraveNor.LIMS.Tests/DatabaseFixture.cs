using System;
using BraveNor.LIMS.DAL.BusinessLogic;
using Dapper;
using Npgsql;
using Xunit;

namespace BraveNor.LIMS.Tests
{
    /// <summary>
    /// Makes the tests' own database afresh (LIMS_DB's database name with _test: lims_test by
    /// default), points LIMS_DB at it and ensures the schema.
    /// </summary>
    public class DatabaseFixture
    {
        public DatabaseFixture()
        {
            var test = new NpgsqlConnectionStringBuilder(Database.ConnectionString);
            test.Database += "_test";
            var server = new NpgsqlConnectionStringBuilder(test.ConnectionString) { Database = "postgres" };
            using (var connection = new NpgsqlConnection(server.ConnectionString))
            {
                connection.Open();
                connection.Execute("drop database if exists " + test.Database + " with (force)");
                connection.Execute("create database " + test.Database);
            }
            Environment.SetEnvironmentVariable("LIMS_DB", test.ConnectionString);
            Database.EnsureCreated();
        }
    }

    [CollectionDefinition("db")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture> { }
}
