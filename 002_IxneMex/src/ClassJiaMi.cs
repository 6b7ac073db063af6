namespace IxneMex
{
    /// <summary>
    /// Signs xml/&lt;iud&gt;/&lt;iud&gt;.xml with the certificate; the work is ClassJiami2's.
    /// </summary>
    class ClassJiaMi
    {
        public void jiamiXML(string password, string cerpath, string xmlPath, string iud)
        {
            new ClassJiami2().jiamiXin(password, cerpath, xmlPath, iud);
        }
    }
}
