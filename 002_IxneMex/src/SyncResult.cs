using System.Collections.Generic;

namespace IxneMex
{
    /// <summary>Answer of the product API GET /api/produto/changes: what changed since the local version.</summary>
    public class SyncResult
    {
        public List<ProdutoModel> Products { get; set; }
        public List<StorePriceModel> StorePrices { get; set; }
        public List<BarcodeModel> Barcodes { get; set; }
        public List<ProdutoSPUModel> ProdutoSPUs { get; set; }
        public string LastSyncTime { get; set; }
    }

    /// <summary>A server product (dbo.produto).</summary>
    public class ProdutoModel
    {
        public long id { get; set; }
        public string cod { get; set; }
        public string item { get; set; }
        public double peso { get; set; }
        public double preco { get; set; }
        public string tipo { get; set; }
        public int isento { get; set; }
        public int isdesconto { get; set; }
        public int desonto { get; set; }
        public long empresaid { get; set; }
        public int isvendegrosso { get; set; }
        public double quantigrosso { get; set; }
        public double precogrosso { get; set; }
        public int m2 { get; set; }
        public int isprecoFix { get; set; }
        public int isentoMotivoCod { get; set; }
        public double jinjia { get; set; }
        public string UOMBase { get; set; }
        public string cor { get; set; }
        public string size { get; set; }
        public string label { get; set; }
        public int deleted { get; set; }
    }

    /// <summary>The price of a product in one shop (dbo.produtoC).</summary>
    public class StorePriceModel
    {
        public string cod { get; set; }
        public int fendianid { get; set; }
        public double preco { get; set; }
    }

    /// <summary>A further barcode of a product, counting for quanti units.</summary>
    public class BarcodeModel
    {
        public string barcode { get; set; }
        public long productID { get; set; }
        public double quanti { get; set; }
        public int deleted { get; set; }
    }
}
