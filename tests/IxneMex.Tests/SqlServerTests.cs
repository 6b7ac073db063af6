using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Xunit;

namespace IxneMex.Tests
{
    /// <summary>First-commit classes that talk SqlClient, run against the SQL Server stand-in.</summary>
    public class SqlServerTests
    {
        public SqlServerTests() { TestDb.Connect(); }

        [Fact]
        public void Cash_totals_add_receipts_of_both_tables_in_the_date_range()
        {
            TestDb.Exec("delete from recibo; delete from Lrecibo");
            TestDb.Exec("insert into recibo(num,pago,shijian,retorna,fendianid,empresaid) values ('1',50,'2026-05-02 10:00:00',0,3,1)");
            TestDb.Exec("insert into recibo(num,pago,shijian,retorna,fendianid,empresaid) values ('2',70.5,'2026-05-03 10:00:00',1,3,1)");
            TestDb.Exec("insert into Lrecibo(num,pago,shijian,retorna,fendianid,empresaid,jaReporte) values ('3',50,'2026-05-31 23:00:00',0,3,1,1)");
            TestDb.Exec("insert into recibo(num,pago,shijian,retorna,fendianid,empresaid) values ('4',9,'2026-06-01 00:00:00',0,3,1)");
            var c = new Class8tongjiCaixa();
            using (var cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                Assert.Equal(100, c.totalRecibo("2026-05-01", "2026-06-01", "3", false, false, cnn));
                Assert.Equal(2, c.totalReciboQuanti("2026-05-01", "2026-06-01", "3", false, false, cnn));
                Assert.Equal(59, c.totalRecibo("", "", "3", true, false, cnn));
                Assert.Equal(0, c.totalRecibo("2026-05-01", "2026-06-01", "99", false, false, cnn));
            }
        }

        [Fact]
        public void Staff_rows_are_added_edited_listed_and_deleted()
        {
            TestDb.Exec("delete from worksalario");
            var w = new Class8worker();
            w.insertWorker("Ana", "123", 30000, 500, "CNI1", "2026-01-01", "", "NIB9", "Caixa", "3", "", "1", "991", 1, "ana.jpg");
            var grid = new DataGridView();
            for (int i = 0; i < 4; i++) grid.Columns.Add("c" + i, "c" + i);
            w.showWorkers(grid);
            Assert.Equal(1, grid.Rows.Count - (grid.AllowUserToAddRows ? 1 : 0));
            string id = grid.Rows[0].Cells[0].Value.ToString();
            w.UpdateWorkers(id, "Ana Lima", "123", "991", 32000, 0, "CNI1", "2026-01-01", "", "", "3", "1", "Gerente", "ana.jpg");
            w.getWorkers(id);
            Assert.Equal("Ana Lima", w.name);
            Assert.Equal("32000", w.jibengongzi);
            Assert.Equal("NIB9", w.nib);
            w.DeleteWorkers(id);
            Assert.Equal(0, Convert.ToInt32(TestDb.Scalar("select count(*) from worksalario")));
            var ex = Assert.Throws<SqlException>(() => w.insertWorker(null, "1", 1, 1, "", "", "", "", "", "3", "", "1", "", 1, ""));
            Assert.Contains("@name", ex.Message);
        }

        [Fact]
        public void Aes_key_is_read_from_the_key_catalog()
        {
            TestDb.Exec("delete from [PFSK].[dbo].[miyao]");
            TestDb.Exec("insert into [PFSK].[dbo].[miyao](id,yaoshi,suijiIV) values (1,@k,@v)", "@k", new byte[16] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 }, "@v", new byte[16]);
            Class2.connetionStringPFSK = "Data Source =127.0.0.1," + TestDb.Port + "; Initial Catalog=PFS;User ID=sa;Password=sa";
            new ClassjiamiAes().getAes();
            Assert.Equal(16, ClassjiamiAes.key[15]);
            Assert.Equal("Total:350", ClassjiamiAes.jiemi(ClassjiamiAes.jiami("Total:350")));
        }
    }
}
