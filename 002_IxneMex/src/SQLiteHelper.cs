using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace IxneMex
{
    /// <summary>
    /// Local product data in shuju/shuju.db: searches of the sale screens and the writes of the product sync.
    /// The local tables are created from sql/local.sql when the data is first opened or the file was deleted.
    /// </summary>
    public static class SQLiteHelper
    {
        static bool pronto;

        public static string ConnectionString
        {
            get
            {
                string db = Directory.GetCurrentDirectory() + "/shuju/shuju.db";
                if (!pronto || !File.Exists(db))
                {
                    CriarTabelas();
                    pronto = true;
                }
                return "DataSource =" + db + ";Version=3;";
            }
        }

        static void CriarTabelas()
        {
            string pasta = Directory.GetCurrentDirectory() + "/shuju/";
            Directory.CreateDirectory(pasta);
            string ficheiro = null;
            var sql = new Dictionary<string, string>();
            foreach (string linha in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", "local.sql")))
            {
                if (linha.StartsWith("-- file:")) { ficheiro = linha.Substring(8).Trim(); sql[ficheiro] = ""; }
                else if (ficheiro != null && !linha.TrimStart().StartsWith("--")) sql[ficheiro] += linha + "\n";
            }
            foreach (var f in sql)
            {
                using (var con = new SQLiteConnection("DataSource =" + pasta + f.Key + ";Version=3;"))
                {
                    con.Open();
                    foreach (string s in f.Value.Split(';').Where(x => x.Trim() != ""))
                        using (var cmd = new SQLiteCommand(s, con)) cmd.ExecuteNonQuery();
                }
            }
        }

        const string campos = "produto.cod as cod,item,tipo,isento,jinjia,isdesconto,desconto,isvendegrosso,quantigrosso,precogrosso,ifnull(isentoMotivoCod,0) isentoMotivoCod,UOMBase";

        // Product columns with the base price, or the shop's price (StorePrices) when prices are per shop.
        static string Select(bool isjiageduli)
        {
            if (isjiageduli)
                return "select " + campos + ",StorePrices.preco as preco from Produto inner join StorePrices on StorePrices.cod=produto.cod and StorePrices.fendianid=@fendianid ";
            return "select " + campos + ",produto.preco as preco from Produto ";
        }

        static List<ProductSearchResult> Ler(SQLiteCommand cmd, string fendianid, string quantiCampo)
        {
            cmd.Parameters.AddWithValue("@fendianid", fendianid ?? "");
            var lista = new List<ProductSearchResult>();
            using (var dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    decimal preco = Num(dr["preco"]);
                    decimal quanti = quantiCampo == null ? 1 : Num(dr[quantiCampo]);
                    lista.Add(new ProductSearchResult
                    {
                        cod = dr["cod"].ToString(),
                        item = dr["item"].ToString(),
                        tipo = dr["tipo"].ToString(),
                        preco = preco,
                        precox = preco,
                        quanti = quanti,
                        total = preco * quanti,
                        isento = (int)Num(dr["isento"]),
                        jinjia = Num(dr["jinjia"]),
                        isdesconto = (int)Num(dr["isdesconto"]),
                        desonto = (int)Num(dr["desconto"]),
                        isvendegrosso = (int)Num(dr["isvendegrosso"]),
                        quantigrosso = Num(dr["quantigrosso"]),
                        precogrosso = Num(dr["precogrosso"]),
                        isentoMotivoCod = (int)Num(dr["isentoMotivoCod"]),
                        UOMBase = dr["UOMBase"].ToString()
                    });
                }
            }
            return lista;
        }

        static decimal Num(object o)
        {
            return o == DBNull.Value || o.ToString() == "" ? 0 : Convert.ToDecimal(o);
        }

        /// <summary>Products of the SPU group (ProdutoSPU) the code belongs to, the scanned product first; empty when the code has no SPU link.</summary>
        public static List<ProductSearchResult> SearchProductsByBarcode(string code)
        {
            var lista = new List<ProductSearchResult>();
            using (var con = new SQLiteConnection(ConnectionString))
            {
                con.Open();
                var cmd = new SQLiteCommand("select cod from ProdutoSPU where (cod=@cod or codRelativo=@cod) and ifnull(deleted,0)=0 limit 1", con);
                cmd.Parameters.AddWithValue("@cod", code ?? "");
                object principal = cmd.ExecuteScalar();
                if (principal == null) return lista;

                cmd = new SQLiteCommand(Select(Class2.isjiageduli) + "where produto.cod=@principal or produto.cod in (select codRelativo from ProdutoSPU where cod=@principal and ifnull(deleted,0)=0) order by produto.cod=@cod desc, produto.cod=@principal desc, item", con);
                cmd.Parameters.AddWithValue("@principal", principal.ToString());
                cmd.Parameters.AddWithValue("@cod", code);
                return Ler(cmd, Class2.fendianid, null);
            }
        }

        /// <summary>The product whose code is this code, else the product a linked barcode points at (quanti = the barcode's quantity); null if none.</summary>
        public static ProductSearchResult GetProductByAnyCode(string code, string fendianid, bool isjiageduli)
        {
            using (var con = new SQLiteConnection(ConnectionString))
            {
                con.Open();
                var cmd = new SQLiteCommand(Select(isjiageduli) + "where produto.cod=@cod limit 1", con);
                cmd.Parameters.AddWithValue("@cod", code ?? "");
                var lista = Ler(cmd, fendianid, null);
                if (lista.Count > 0) return lista[0];

                cmd = new SQLiteCommand(Select(isjiageduli).Replace(" from Produto ", ",ifnull(barcodes.quanti,1) as quantiRelativo from Produto inner join barcodes on barcodes.barcode=@cod and produto.id=barcodes.productID ") + "limit 1", con);
                cmd.Parameters.AddWithValue("@cod", code ?? "");
                lista = Ler(cmd, fendianid, "quantiRelativo");
                return lista.Count > 0 ? lista[0] : null;
            }
        }

        /// <summary>Products whose name contains the text.</summary>
        public static List<ProductSearchResult> SearchProductsByItem(string text, string fendianid, bool isjiageduli)
        {
            using (var con = new SQLiteConnection(ConnectionString))
            {
                con.Open();
                var cmd = new SQLiteCommand(Select(isjiageduli) + "where item like '%' || @item || '%' order by item", con);
                cmd.Parameters.AddWithValue("@item", text ?? "");
                return Ler(cmd, fendianid, null);
            }
        }

        /// <summary>Nothing found locally: the product list of the server with the typed text; when it is empty too, prolista starts adding the product with this code.</summary>
        public static void goaddPro(string code)
        {
            prolista f = new prolista();
            f.Show();
            f.BringToFront();
            f.jiazai(code, false);
        }

        /// <summary>Version (LastSyncTime) of the last product sync written here; "" when none (the next sync downloads everything).</summary>
        public static string GetLocalVersion()
        {
            using (var con = new SQLiteConnection(ConnectionString))
            {
                con.Open();
                object v = new SQLiteCommand("select version from version limit 1", con).ExecuteScalar();
                return v == null ? "" : v.ToString();
            }
        }

        /// <summary>The next sync downloads every product again.</summary>
        public static void forceSync()
        {
            using (var con = new SQLiteConnection(ConnectionString))
            {
                con.Open();
                new SQLiteCommand("delete from version", con).ExecuteNonQuery();
            }
        }

        /// <summary>Writes the changes from the product API: each row replaces the local one with its key, deleted rows are removed; then stores LastSyncTime as the local version.</summary>
        public static void UpdateSyncResult(SyncResult result)
        {
            using (var con = new SQLiteConnection(ConnectionString))
            {
                con.Open();
                using (var tr = con.BeginTransaction())
                {
                    foreach (var p in result.Products ?? new List<ProdutoModel>())
                    {
                        Exec(con, "delete from Produto where id=@id", "@id", p.id);
                        if (p.deleted != 1)
                            Exec(con, "insert into Produto(id,cod,item,peso,preco,tipo,isento,isdesconto,desconto,isvendegrosso,quantigrosso,precogrosso,m2,isprecoFix,empresaid,isentoMotivoCod,jinjia,UOMBase,cor,size,label) " +
                                "values (@id,@cod,@item,@peso,@preco,@tipo,@isento,@isdesconto,@desconto,@isvendegrosso,@quantigrosso,@precogrosso,@m2,@isprecoFix,@empresaid,@isentoMotivoCod,@jinjia,@UOMBase,@cor,@size,@label)",
                                "@id", p.id, "@cod", p.cod, "@item", p.item, "@peso", p.peso, "@preco", p.preco, "@tipo", p.tipo, "@isento", p.isento, "@isdesconto", p.isdesconto,
                                "@desconto", p.desonto, "@isvendegrosso", p.isvendegrosso, "@quantigrosso", p.quantigrosso, "@precogrosso", p.precogrosso, "@m2", p.m2,
                                "@isprecoFix", p.isprecoFix, "@empresaid", p.empresaid, "@isentoMotivoCod", p.isentoMotivoCod, "@jinjia", p.jinjia, "@UOMBase", p.UOMBase,
                                "@cor", p.cor, "@size", p.size, "@label", p.label);
                    }
                    foreach (var s in result.StorePrices ?? new List<StorePriceModel>())
                    {
                        Exec(con, "delete from StorePrices where cod=@cod and fendianid=@fendianid", "@cod", s.cod, "@fendianid", s.fendianid);
                        Exec(con, "insert into StorePrices(cod,preco,fendianid) values (@cod,@preco,@fendianid)", "@cod", s.cod, "@preco", s.preco, "@fendianid", s.fendianid);
                    }
                    foreach (var b in result.Barcodes ?? new List<BarcodeModel>())
                    {
                        Exec(con, "delete from barcodes where barcode=@barcode", "@barcode", b.barcode);
                        if (b.deleted != 1)
                            Exec(con, "insert into barcodes(barcode,productID,quanti) values (@barcode,@productID,@quanti)", "@barcode", b.barcode, "@productID", b.productID, "@quanti", b.quanti);
                    }
                    foreach (var u in result.ProdutoSPUs ?? new List<ProdutoSPUModel>())
                    {
                        Exec(con, "delete from ProdutoSPU where SPUID=@SPUID", "@SPUID", u.SPUID);
                        if (u.deleted != 1)
                            Exec(con, "insert into ProdutoSPU(SPUID,cod,codRelativo,updated_at,deleted) values (@SPUID,@cod,@codRelativo,@updated_at,0)",
                                "@SPUID", u.SPUID, "@cod", u.cod, "@codRelativo", u.codRelativo, "@updated_at", u.updated_at);
                    }
                    if (!string.IsNullOrEmpty(result.LastSyncTime))
                    {
                        Exec(con, "delete from version");
                        Exec(con, "insert into version(version) values (@version)", "@version", result.LastSyncTime);
                    }
                    tr.Commit();
                }
            }
        }

        static void Exec(SQLiteConnection con, string sql, params object[] p)
        {
            using (var cmd = new SQLiteCommand(sql, con))
            {
                for (int i = 0; i < p.Length; i += 2) cmd.Parameters.AddWithValue((string)p[i], p[i + 1] ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
