namespace IxneMex
{
    /// <summary>
    /// Local shop state: e-fatura contingency (offline) mode of the touch sale.
    /// </summary>
    public class ClassLocallojainfo
    {
        public static bool isEfaturaOffmodo;
    }
}
