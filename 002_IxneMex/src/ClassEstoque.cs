using System.Data.SqlClient;

namespace IxneMex
{
    /// <summary>
    /// Stock-account records of a product (server table estoqueAccount), one per stock account,
    /// warehouse and product.
    /// </summary>
    public class ClassEstoque
    {
        public string ProductTypeA, ProductStatus, UOMPhysicalStock, UOMtoUOMBaseConversionFactor, UnitPrice, StockCharacteristicsValue;

        // True (and the fields filled) when the product already has a record in that account and warehouse.
        public bool getZhuangtaiStockAccountNumber(string StockAccountNumber, string WarehouseID, string ProductCode, SqlConnection cnn)
        {
            SqlCommand cmd = new SqlCommand("select ProductType,ProductStatus,UOMPhysicalStock,UOMtoUOMBaseConversionFactor,UnitPrice,StockCharacteristicsValue from estoqueAccount where StockAccountNumber=@StockAccountNumber and WarehouseID=@WarehouseID and ProductCode=@ProductCode and empresaid=@empresaid", cnn);
            cmd.Parameters.AddWithValue("@StockAccountNumber", StockAccountNumber);
            cmd.Parameters.AddWithValue("@WarehouseID", WarehouseID);
            cmd.Parameters.AddWithValue("@ProductCode", ProductCode);
            cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            using (SqlDataReader dr = cmd.ExecuteReader())
            {
                if (!dr.Read()) return false;
                ProductTypeA = dr["ProductType"].ToString();
                ProductStatus = dr["ProductStatus"].ToString();
                UOMPhysicalStock = dr["UOMPhysicalStock"].ToString();
                UOMtoUOMBaseConversionFactor = dr["UOMtoUOMBaseConversionFactor"].ToString();
                UnitPrice = dr["UnitPrice"].ToString();
                StockCharacteristicsValue = dr["StockCharacteristicsValue"].ToString();
                return true;
            }
        }
    }
}
