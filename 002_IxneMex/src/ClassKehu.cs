using System.Data.SqlClient;

namespace IxneMex
{
    /// <summary>
    /// One customer of the server table KEHU.
    /// </summary>
    public class ClassKehu
    {
        public string name = "", nif = "", point = "0", tel = "", movel = "", email = "", vipcod = "", local = "", detail = "", picpath = "";
        public int isvip;
        public double zheke = 100;

        public void getKehu(string id)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("select isnull(name,'') as name,isnull(nif,'') as nif,isnull(point,0) as point,isnull(tel,'') as tel,isnull(movel,'') as movel,isnull(email,'') as email,isnull(vipcod,'') as vipcod,isnull(local,'') as local,isnull(detail,'') as detail,isnull(picpath,'') as picpath,isnull(zheke,100) as zheke from KEHU where id=@id and empresaid=@empresaid", cnn);
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (!dr.Read()) return;
                    name = dr["name"].ToString(); nif = dr["nif"].ToString(); point = dr["point"].ToString();
                    tel = dr["tel"].ToString(); movel = dr["movel"].ToString(); email = dr["email"].ToString();
                    vipcod = dr["vipcod"].ToString(); local = dr["local"].ToString(); detail = dr["detail"].ToString();
                    picpath = dr["picpath"].ToString(); zheke = double.Parse(dr["zheke"].ToString());
                    isvip = vipcod.Trim() == "" ? 0 : 1;
                }
            }
        }

        public string getkehuEmail(string id)
        {
            getKehu(id);
            return email;
        }

        private void exec(string sql, params object[] nv)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand(sql + " where id=@id and empresaid=@empresaid", cnn);
                for (int i = 0; i < nv.Length; i += 2) cmd.Parameters.AddWithValue((string)nv[i], nv[i + 1]);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                cmd.ExecuteNonQuery();
            }
        }

        public void updatekehuPoint(string id, double point)
        {
            exec("update KEHU set point=@point", "@id", id, "@point", point);
        }

        public void updatekehu(string id, string nif, string movel, string tel, string vipcod, string name, string email, string detail, string local)
        {
            exec("update KEHU set nif=@nif,movel=@movel,tel=@tel,vipcod=@vipcod,name=@name,email=@email,detail=@detail,local=@local",
                "@id", id, "@nif", nif, "@movel", movel, "@tel", tel, "@vipcod", vipcod, "@name", name, "@email", email, "@detail", detail, "@local", local);
        }
    }
}
