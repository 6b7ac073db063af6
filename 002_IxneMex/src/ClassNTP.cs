namespace IxneMex
{
    /// <summary>
    /// Time check against the e-fatura platform (worker thread; no UI). The platform can't be had here and
    /// nothing reads a result, so the check is a plain stand-in that returns at once.
    /// </summary>
    public class ClassNTP
    {
        public void getPetimeok()
        {
        }
    }
}
