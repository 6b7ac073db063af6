using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace IxneMex
{
    /// <summary>
    /// Totals of receipts, credit payments and returns for the current company, by shop, register
    /// or month. Methods without a connection parameter use the public cnn field, which must be
    /// open before they are called.
    /// </summary>
    class Class8tongjiCaixa
    {
        public SqlConnection cnn;
        /// <summary>
        /// Sums pago over both dbo.recibo and dbo.Lrecibo, skipping rows with retorna other than 0.
        /// With byreporte the rows not yet in a report (jaReporte IS NULL) are summed and the dates
        /// are ignored; otherwise the range is shijian1 inclusive to shijian2 exclusive. byempresa
        /// drops the shop filter.
        /// </summary>
        public double totalRecibo(string shijian1, string shijian2, string fendianid, bool byreporte, bool byempresa, SqlConnection cnn)
        {
            double total = 0;
            SqlCommand companycommand;
            // UNION ALL keeps both table sums even when equal; UNION would collapse two identical
            // subtotals such as 50 and 50 into one row and give 50 instead of 100.
            if (byreporte)
            {
                if (byempresa)
                {
                    companycommand = new SqlCommand("SELECT sum(d1) from  (SELECT sum(pago) as d1 from dbo.recibo  where empresaid=@empresaid and retorna=0    and  jaReporte IS  NULL     union all    SELECT sum(pago) as d1 from dbo.Lrecibo where empresaid=@empresaid and retorna=0   and  jaReporte IS  NULL ) as t1", cnn);
                }
                else
                {
                    companycommand = new SqlCommand("SELECT sum(d1) from  (SELECT sum(pago) as d1 from dbo.recibo  where empresaid=@empresaid and fendianid=@fendianid and retorna=0  and  jaReporte IS  NULL     union all    SELECT sum(pago) as d1 from dbo.Lrecibo  where empresaid=@empresaid and fendianid=@fendianid  and retorna=0 and  jaReporte IS  NULL ) as t1", cnn);
                }
            }
            else
            {
                if (byempresa)
                {
                    companycommand = new SqlCommand("SELECT sum(d1) from  (SELECT sum(pago) as d1 from dbo.recibo  where empresaid=@empresaid and retorna=0 and shijian>=@shijian1 and shijian<@shijian2  union all  SELECT sum(pago) as d1 from dbo.Lrecibo  where empresaid=@empresaid and retorna=0   and shijian>=@shijian1 and shijian<@shijian2 ) as t1", cnn);
                }
                else
                {
                    companycommand = new SqlCommand("SELECT sum(d1) from  (SELECT sum(pago) as d1 from dbo.recibo  where empresaid=@empresaid and fendianid=@fendianid and retorna=0 and shijian>=@shijian1 and shijian<@shijian2   union all  SELECT sum(pago) as d1 from dbo.Lrecibo  where empresaid=@empresaid and fendianid=@fendianid and retorna=0 and shijian>=@shijian1 and shijian<@shijian2 ) as t1", cnn);
                }
            }
            // All four parameters are always added, even when the chosen query does not use them;
            // unused parameters are accepted by SqlCommand.
            companycommand.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            companycommand.Parameters.AddWithValue("@fendianid", fendianid ?? "");
            companycommand.Parameters.AddWithValue("@shijian1", shijian1 ?? "");
            companycommand.Parameters.AddWithValue("@shijian2", shijian2 ?? "");
            // When no row matches, SUM returns NULL, ExecuteScalar gives DBNull, its text is empty
            // and double.Parse throws; the empty catch turns that, and any query error, into 0.
            try
            {
                // double.Parse uses the current culture, so the text of the decimal sum must match
                // that culture's separator.
                total = double.Parse(companycommand.ExecuteScalar().ToString());
            }
            catch
            {

            }
            companycommand.Dispose();
            return total;
        }
        /// <summary>
        /// Same receipt total limited to one register (caixa) of one shop, using the cnn field.
        /// </summary>
        public double totalRecibofromCaixa(string shijian1, string shijian2, string fendianid, bool byreporte, string caixa)
        {
            double total = 0;
            SqlCommand companycommand;
            if (byreporte)
            {
                companycommand = new SqlCommand("SELECT sum(d1) from  (SELECT sum(pago) as d1 from dbo.recibo  where empresaid=@empresaid and fendianid=@fendianid and caixa=@caixa  and  jaReporte IS  NULL  and retorna=0    union all    SELECT sum(pago) as d1  from dbo.Lrecibo  where empresaid=@empresaid and fendianid=@fendianid  and caixa=@caixa  and  jaReporte IS  NULL  and retorna=0) as t1", cnn);
            }
            else
            {
                companycommand = new SqlCommand("SELECT sum(d1) from  (SELECT sum(pago) as d1 from dbo.recibo  where empresaid=@empresaid and fendianid=@fendianid and shijian>=@shijian1 and shijian<@shijian2 and caixa=@caixa and retorna=0   union all  SELECT sum(pago) as d1 from dbo.Lrecibo  where empresaid=@empresaid and fendianid=@fendianid and shijian>=@shijian1 and shijian<@shijian2 and caixa=@caixa  and retorna=0) as t1", cnn);
            }
            companycommand.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            companycommand.Parameters.AddWithValue("@fendianid", fendianid ?? "");
            companycommand.Parameters.AddWithValue("@caixa", caixa ?? "");
            companycommand.Parameters.AddWithValue("@shijian1", shijian1 ?? "");
            companycommand.Parameters.AddWithValue("@shijian2", shijian2 ?? "");
            try
            {
                total = double.Parse(companycommand.ExecuteScalar().ToString());
            }
            catch
            {

            }
            companycommand.Dispose();
            return total;
        }
        /// <summary>
        /// Sums pago in dbo.deve, by the data column instead of shijian. The date query is built
        /// first and replaced when byreporte is set, so byreporte wins over the range.
        /// </summary>
        public double showdatadeve(string shijian1, string shijian2, int fendianid, bool byreporte, bool byempresa, SqlConnection cnn)
        {
            double total = 0;
            SqlCommand companycommand;
            if (byempresa)
            {
                companycommand = new SqlCommand("SELECT sum(pago) from dbo.deve  where empresaid=@empresaid and data>=@shijian1 and data<@shijian2 ", cnn);
            }
            else
            {
                companycommand = new SqlCommand("SELECT sum(pago) from dbo.deve  where empresaid=@empresaid and fendianid=@fendianid and data>=@shijian1 and data<@shijian2  ", cnn);
            }
            if (byreporte)
            {
                if (!byempresa)
                {
                    companycommand = new SqlCommand("SELECT sum(pago) from dbo.deve  where empresaid=@empresaid and fendianid=@fendianid and jaReporte IS NULL  ", cnn);
                }
                else
                {
                    companycommand = new SqlCommand("SELECT sum(pago) from dbo.deve  where empresaid=@empresaid  and jaReporte IS NULL   ", cnn);

                }
            }
            companycommand.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            // fendianid arrives as int here and is sent as text, as in the string overloads.
            companycommand.Parameters.AddWithValue("@fendianid", fendianid.ToString());
            companycommand.Parameters.AddWithValue("@shijian1", shijian1 ?? "");
            companycommand.Parameters.AddWithValue("@shijian2", shijian2 ?? "");
            try
            {
                total = double.Parse(companycommand.ExecuteScalar().ToString());
            }
            catch
            {

            }
            companycommand.Dispose();
            return total;
        }


        /// <summary>
        /// Register-level deve total; the open-report query replaces the date one when byreporte is
        /// set.
        /// </summary>
        public double showdatadeveFromCaixa(string shijian1, string shijian2, int fendianid, bool byreporte, string caixa)
        {
            double total = 0;
            SqlCommand companycommand = new SqlCommand("SELECT sum(pago) from dbo.deve  where empresaid=@empresaid and fendianid=@fendianid  and caixa=@caixa and data>=@shijian1 and data<@shijian2  ", cnn);
            if (byreporte)
            {
                companycommand = new SqlCommand("SELECT sum(pago) from dbo.deve  where empresaid=@empresaid and fendianid=@fendianid and caixa=@caixa and jaReporte IS NULL ", cnn);
            }
            companycommand.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            companycommand.Parameters.AddWithValue("@fendianid", fendianid.ToString());
            companycommand.Parameters.AddWithValue("@caixa", caixa ?? "");
            companycommand.Parameters.AddWithValue("@shijian1", shijian1 ?? "");
            companycommand.Parameters.AddWithValue("@shijian2", shijian2 ?? "");
            try
            {
                total = double.Parse(companycommand.ExecuteScalar().ToString());
            }
            catch
            {

            }
            companycommand.Dispose();
            return total;
        }


        /// <summary>
        /// Fills L1 with the register names of one shop; not filtered by company.
        /// </summary>
        public void getcaixa(ListBox L1, string fendianid)
        {
            L1.Items.Clear();
            using (SqlCommand command1 = new SqlCommand("SELECT name from dbo.caixa where fendianid=@fendianid", cnn))
            {
                command1.Parameters.AddWithValue("@fendianid", fendianid ?? "");
                using (IDataReader read = command1.ExecuteReader())
                {
                    while (read.Read())
                    {
                        L1.Items.Add(read[0].ToString());
                    }
                }
                // Redundant with the using block, which disposes command1 anyway.
                command1.Dispose();
            }
        }
        /// <summary>
        /// Return value is sum(preco*quanti) over dbo.tui; for example two rows of 2.5 x 4 and 10 x
        /// 1 give 20.
        /// </summary>
        public double showdataretorna(string shijian1, string shijian2, int fendianid, bool byreporte, bool byempresa, SqlConnection cnn)
        {
            double total = 0;
            SqlCommand companycommand;
            if (byempresa)
            {
                companycommand = new SqlCommand("SELECT sum(preco*quanti) from dbo.tui where empresaid=@empresaid   and data>=@shijian1 and data<@shijian2 ", cnn);
            }
            else
            {
                companycommand = new SqlCommand("SELECT sum(preco*quanti) from dbo.tui where empresaid=@empresaid and fendianid=@fendianid and data>=@shijian1 and data<@shijian2 ", cnn);
            }
            if (byreporte)
            {
                if (byempresa)
                {
                    companycommand = new SqlCommand("SELECT sum(preco*quanti) from dbo.tui where empresaid=@empresaid   and jaReporte IS NULL ", cnn);
                }
                else
                {
                    companycommand = new SqlCommand("SELECT sum(preco*quanti) from dbo.tui where empresaid=@empresaid and fendianid=@fendianid and jaReporte IS NULL ", cnn);

                }
            }
            companycommand.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            companycommand.Parameters.AddWithValue("@fendianid", fendianid.ToString());
            companycommand.Parameters.AddWithValue("@shijian1", shijian1 ?? "");
            companycommand.Parameters.AddWithValue("@shijian2", shijian2 ?? "");
            try
            {
                total = double.Parse(companycommand.ExecuteScalar().ToString());
            }
            catch
            {

            }
            companycommand.Dispose();
            return total;
        }
        /// <summary>
        /// Register-level return total; the open-report query replaces the date one when byreporte
        /// is set.
        /// </summary>
        public double showdataretornaFromcaixa(string shijian1, string shijian2, int fendianid, bool byreporte, string caixa)
        {
            double total = 0;
            SqlCommand companycommand = new SqlCommand("SELECT sum(preco*quanti) from dbo.tui where empresaid=@empresaid and fendianid=@fendianid and caixa=@caixa  and data>=@shijian1 and data<@shijian2 ", cnn);
            if (byreporte)
            {
                companycommand = new SqlCommand("SELECT sum(preco*quanti) from dbo.tui where empresaid=@empresaid and fendianid=@fendianid and jaReporte IS NULL and caixa=@caixa  ", cnn);
            }
            companycommand.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            companycommand.Parameters.AddWithValue("@fendianid", fendianid.ToString());
            companycommand.Parameters.AddWithValue("@caixa", caixa ?? "");
            companycommand.Parameters.AddWithValue("@shijian1", shijian1 ?? "");
            companycommand.Parameters.AddWithValue("@shijian2", shijian2 ?? "");
            try
            {
                total = double.Parse(companycommand.ExecuteScalar().ToString());
            }
            catch
            {

            }
            companycommand.Dispose();
            return total;
        }


        /// <summary>
        /// Counts receipts instead of summing pago; each half of the union contributes a row count,
        /// e.g. 3 + 4 = 7.
        /// </summary>
        public int totalReciboQuanti(string shijian1, string shijian2, string fendianid, bool byreporte, bool byempresa, SqlConnection cnn)
        {
            int total = 0;
            SqlCommand companycommand;
            if (byreporte)
            {
                // This open-report shop query filters by empresaid, like the date-range one.
                companycommand = new SqlCommand("SELECT sum(d1) from  (SELECT count(*) as d1 from dbo.recibo  where empresaid=@empresaid and fendianid=@fendianid and retorna=0  and  jaReporte IS  NULL     union all    SELECT count(*) as d1 from dbo.Lrecibo where empresaid=@empresaid and fendianid=@fendianid  and retorna=0 and  jaReporte IS  NULL ) as t1", cnn);
                if (byempresa)
                {
                    companycommand = new SqlCommand("SELECT sum(d1) from  (SELECT count(*) as d1 from dbo.recibo  where empresaid=@empresaid and retorna=0    and  jaReporte IS  NULL     union all    SELECT count(*) as d1 from dbo.Lrecibo where empresaid=@empresaid and retorna=0   and  jaReporte IS  NULL ) as t1", cnn);

                }
            }
            else
            {
                companycommand = new SqlCommand("SELECT sum(d1) from  (SELECT count(*) as d1 from dbo.recibo  where empresaid=@empresaid and fendianid=@fendianid and retorna=0 and shijian>=@shijian1  and shijian<@shijian2 union all  SELECT count(*) as d1 from dbo.Lrecibo  where empresaid=@empresaid and fendianid=@fendianid and retorna=0 and shijian>=@shijian1  and shijian<@shijian2 ) as t1", cnn);
                if (byempresa)
                {
                    companycommand = new SqlCommand("SELECT sum(d1) from  (SELECT count(*) as d1 from dbo.recibo  where empresaid=@empresaid and retorna=0 and shijian>=@shijian1  and shijian<@shijian2  union all  SELECT count(*) as d1 from dbo.Lrecibo  where empresaid=@empresaid and retorna=0   and shijian>=@shijian1  and shijian<@shijian2 ) as t1", cnn);

                }
            }
            companycommand.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            companycommand.Parameters.AddWithValue("@fendianid", fendianid ?? "");
            companycommand.Parameters.AddWithValue("@shijian1", shijian1 ?? "");
            companycommand.Parameters.AddWithValue("@shijian2", shijian2 ?? "");
            // No try here: a failing query or unparsable result throws to the caller. COUNT never
            // yields NULL, so an empty match gives 0.
            total = int.Parse(companycommand.ExecuteScalar().ToString());
            companycommand.Dispose();
            return total;
        }
        /// <summary>
        /// Receipt count per register; query errors return 0.
        /// </summary>
        public int totalRecibofromCaixaQuanti(string shijian1, string shijian2, string fendianid, bool byreporte, string caixa)
        {
            int total = 0;
            SqlCommand companycommand;
            if (byreporte)
            {
                companycommand = new SqlCommand("SELECT sum(d1) from  (SELECT count(*) as d1 from dbo.recibo  where empresaid=@empresaid and fendianid=@fendianid and caixa=@caixa  and  jaReporte IS  NULL  and retorna=0    union all    SELECT count(*) as d1 from dbo.Lrecibo  where empresaid=@empresaid and fendianid=@fendianid  and caixa=@caixa  and  jaReporte IS  NULL  and retorna=0) as t1", cnn);
            }
            else
            {
                companycommand = new SqlCommand("SELECT sum(d1) from  (SELECT count(*) as d1 from dbo.recibo  where empresaid=@empresaid and fendianid=@fendianid and shijian>=@shijian1 and shijian<@shijian2 and caixa=@caixa and retorna=0   union all  SELECT count(*) as d1 from dbo.Lrecibo  where empresaid=@empresaid and fendianid=@fendianid and shijian>=@shijian1 and shijian<@shijian2 and caixa=@caixa  and retorna=0) as t1", cnn);
            }
            companycommand.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            companycommand.Parameters.AddWithValue("@fendianid", fendianid ?? "");
            companycommand.Parameters.AddWithValue("@caixa", caixa ?? "");
            companycommand.Parameters.AddWithValue("@shijian1", shijian1 ?? "");
            companycommand.Parameters.AddWithValue("@shijian2", shijian2 ?? "");
            try
            {
                total = int.Parse(companycommand.ExecuteScalar().ToString());
            }
            catch
            {

            }
            companycommand.Dispose();
            return total;
        }
        /// <summary>
        /// yue must be a DateTime.Parse-able month such as "2024-03"; the upper bound is the next
        /// month as "yyyy-MM", so "2024-03" gives [2024-03, 2024-04). The comparison with those
        /// texts depends on how the server converts them. countC adds the register filter.
        /// </summary>
        public double totalReciboMonthFendian(string yue, string fendianid, string caixa, bool countC)
        {
            // An unparsable yue throws here, before the try block.
            DateTime time = DateTime.Parse(yue).AddMonths(1);
            double total = 0;
            SqlCommand companycommand;
            if (!countC)
            {
                companycommand = new SqlCommand("SELECT sum(d1) from  (SELECT sum(pago) as d1 from dbo.recibo  where empresaid=@empresaid and fendianid=@fendianid and retorna=0   and shijian>=@yue and shijian<@yue2  union all  SELECT sum(pago) as d1 from dbo.Lrecibo  where empresaid=@empresaid and fendianid=@fendianid and retorna=0   and shijian>=@yue and shijian<@yue2  ) as t1", cnn);
            }
            else
            {
                companycommand = new SqlCommand("SELECT sum(d1) from  (SELECT sum(pago) as d1 from dbo.recibo  where empresaid=@empresaid and fendianid=@fendianid and retorna=0 and caixa=@caixa and shijian>=@yue and shijian<@yue2   union all  SELECT sum(pago) as d1 from dbo.Lrecibo  where empresaid=@empresaid and fendianid=@fendianid and retorna=0 and caixa=@caixa and shijian>=@yue and shijian<@yue2 ) as t1", cnn);
            }
            companycommand.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            companycommand.Parameters.AddWithValue("@fendianid", fendianid ?? "");
            companycommand.Parameters.AddWithValue("@caixa", caixa ?? "");
            companycommand.Parameters.AddWithValue("@yue", yue);
            companycommand.Parameters.AddWithValue("@yue2", time.ToString("yyyy-MM"));
            try
            {
                total = double.Parse(companycommand.ExecuteScalar().ToString());
            }
            catch
            {

            }
            companycommand.Dispose();
            return total;
        }



        /// <summary>
        /// Monthly return total over dbo.tui with the same month bounds as totalReciboMonthFendian.
        /// </summary>
        public double RetornaMonthFandian(string yue, string fendianid, string caixa, bool countC)
        {
            DateTime time = DateTime.Parse(yue).AddMonths(1);
            double total = 0;
            SqlCommand companycommand;
            if (!countC)
            {
                companycommand = new SqlCommand("SELECT sum(preco*quanti) from dbo.tui where empresaid=@empresaid and fendianid=@fendianid   and data>=@yue and data<@yue2  ", cnn);
            }
            else
            {
                companycommand = new SqlCommand("SELECT sum(preco*quanti) from dbo.tui where empresaid=@empresaid and fendianid=@fendianid  and  caixa=@caixa  and data>=@yue and data<@yue2  ", cnn);
            }
            companycommand.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            companycommand.Parameters.AddWithValue("@fendianid", fendianid ?? "");
            companycommand.Parameters.AddWithValue("@caixa", caixa ?? "");
            companycommand.Parameters.AddWithValue("@yue", yue);
            companycommand.Parameters.AddWithValue("@yue2", time.ToString("yyyy-MM"));
            try
            {
                total = double.Parse(companycommand.ExecuteScalar().ToString());
            }
            catch
            {

            }
            companycommand.Dispose();
            return total;
        }
        /// <summary>
        /// Fills the grid with shop name and id, two columns in that order.
        /// </summary>
        public void getFendianlista(DataGridView d1)
        {
            d1.Rows.Clear();
            using (SqlCommand command1 = new SqlCommand("SELECT fendian,fendianid from dbo.fendian where empresaid=@empresaid  ", cnn))
            {
                command1.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                using (IDataReader read = command1.ExecuteReader())
                {
                    while (read.Read())
                    {
                        d1.Rows.Add(read[0].ToString(), read[1].ToString());
                    }
                }
                command1.Dispose();
            }
        }
    }
}
