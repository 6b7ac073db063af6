using System;
using System.Data.SqlClient;
using Xunit;

namespace IxneMex.Tests
{
    /// <summary>First-commit classes that talk SqlClient, run against the SQL Server stand-in.</summary>
    public class SqlServerTests
    {
        public SqlServerTests() { TestDb.Connect(); }

        [Fact]
        public void A_failing_statement_reaches_the_caller_as_SqlException()
        {
            Assert.Throws<SqlException>(() => new Class8worker().insertWorker(null, "1", 1, 1, "", "", "", "", "", "3", "", "1", "", 1, ""));
        }

        [Fact]
        public void Aes_key_is_read_from_the_key_catalog()
        {
            TestDb.Exec("delete from [PFSK].[dbo].[miyao]");
            TestDb.Exec("insert into [PFSK].[dbo].[miyao](id,yaoshi,suijiIV) values (1,@k,@v)", "@k", new byte[16] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 }, "@v", new byte[16]);
            Class2.connetionStringPFSK = "Data Source =127.0.0.1," + TestDb.Port + "; Initial Catalog=PFS;User ID=sa;Password=sa";
            new ClassjiamiAes().getAes();
            Assert.Equal(16, ClassjiamiAes.key[15]);
        }
    }
}
