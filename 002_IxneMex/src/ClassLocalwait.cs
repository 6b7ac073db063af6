using System.Data.SQLite;

namespace IxneMex
{
    /// <summary>
    /// Parked orders of the local store (localwait, shuju/shujuLocal.db).
    /// </summary>
    public class ClassLocalwait
    {
        public void UpdateWdone(string num)
        {
            using (SQLiteConnection cnn = localwait.localWait.abre())
            {
                SQLiteCommand cmd = new SQLiteCommand("UPDATE localwait set done=1 where num=@num", cnn);
                cmd.Parameters.AddWithValue("@num", num);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
