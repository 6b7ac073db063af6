namespace IxneMex
{
    /// <summary>A local product found by a search of the sale screens (zhu, L4) with the quantity it is added with.</summary>
    public class ProductSearchResult
    {
        public string cod { get; set; }
        public string item { get; set; }
        public string tipo { get; set; }
        public decimal preco { get; set; }
        public decimal precox { get; set; }
        public decimal quanti { get; set; }
        public decimal total { get; set; }
        public int isento { get; set; }
        public decimal jinjia { get; set; }
        public int isdesconto { get; set; }
        public int desonto { get; set; }
        public int isvendegrosso { get; set; }
        public decimal quantigrosso { get; set; }
        public decimal precogrosso { get; set; }
        public int isentoMotivoCod { get; set; }
        public string UOMBase { get; set; }
    }
}
