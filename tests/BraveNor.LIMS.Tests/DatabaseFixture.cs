using System;
using BraveNor.LIMS.DAL.BusinessLogic;
using Dapper;
using Npgsql;
using Xunit;

namespace BraveNor.LIMS.Tests
{
    /// <summary>
    /// Makes the tests' own database (lims_test) afresh, points LIMS_DB at it and ensures the schema.
    /// </summary>
    public class DatabaseFixture
    {
        public DatabaseFixture()
        {
            var server = new NpgsqlConnectionStringBuilder(Database.ConnectionString);
            var test = new NpgsqlConnectionStringBuilder(server.ConnectionString) { Database = "lims_test" };
            using (var connection = new NpgsqlConnection(server.ConnectionString))
            {
                connection.Open();
                connection.Execute("drop database if exists lims_test with (force)");
                connection.Execute("create database lims_test");
            }
            Environment.SetEnvironmentVariable("LIMS_DB", test.ConnectionString);
            Database.EnsureCreated();
        }
    }

    [CollectionDefinition("db")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture> { }
}
