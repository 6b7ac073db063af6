using System.Data.SQLite;

namespace IxneMex
{
    /// <summary>
    /// Checks a customer's name against the NIF in the local customer copy (Class4.downloadKehu).
    /// </summary>
    public class ClassNifLocal
    {
        // False only when the NIF is known locally under other names.
        public bool matchNameAndNif(string name, string nif)
        {
            using (SQLiteConnection con = Class4.kehuOpen())
            {
                SQLiteCommand cmd = new SQLiteCommand("select count(*), sum(case when lower(trim(name))=lower(@name) then 1 else 0 end) from kehu where trim(nif)=@nif", con);
                cmd.Parameters.AddWithValue("@name", name.Trim().ToLower());
                cmd.Parameters.AddWithValue("@nif", nif.Trim());
                using (SQLiteDataReader dr = cmd.ExecuteReader())
                {
                    dr.Read();
                    return dr.GetInt64(0) == 0 || dr.GetInt64(1) > 0;
                }
            }
        }
    }
}
