namespace IxneMex
{
    /// <summary>
    /// Local key/value data (PDF printing settings); the same store as Class6.
    /// </summary>
    public class ClassLocalKeydata
    {
        private readonly Class6 c6 = new Class6();

        public int countP(string key) { return c6.countP(key); }

        public void insertOrUpdateKeydata(string zhi, string key) { c6.Insertshuju(zhi, key, 0); }

        public string getKeydataZHI(string key) { return c6.getPrinterPosPath(key); }
    }
}
