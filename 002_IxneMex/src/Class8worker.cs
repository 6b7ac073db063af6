using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Staff record held in public string fields; getWorkers and getWorkers2 load it from
    /// worksalario.
    /// </summary>
    class Class8worker
    {
        public string name;
        public string nif;
        public string contacto;
        public string jibengongzi;
        public string zhengjianhaoma;
        public string kaishi;
        public string jieshu;
        public string nib;
        public string qita;
        public string fendianid;
        public string zhiwei;
        public string jiangjin;
        public string picname;
        /// <summary>
        /// caixaid and zaizhi are passed through as given. Null strings are not replaced here,
        /// unlike UpdateWorkers, and AddWithValue with null leaves the parameter without a value,
        /// so the INSERT fails.
        /// </summary>
        public void insertWorker(string name, string nif, int jibengongzi, int jiangjin, string zhengjianhaoma, string kaishi, string jieshu, string nib, string zhiwei, string fendianid, string qita, string caixaid, string contacto, int zaizhi, string picname)
        {
            SqlConnection sqlcon = new SqlConnection(Class2.connetionString);

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = sqlcon;
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "INSERT into workSalario(name,nif,contacto,jibengongzi,jiangjin,zhengjianhaoma,kaishi,zaizhi,NIB,jieshu,qita,empresaid,fendianid,caixaid,zhiwei,picname) VALUES (@name,@nif,@contacto,@jibengongzi,@jiangjin,@zhengjianhaoma,@kaishi,@zaizhi,@NIB,@jieshu,@qita,@empresaid,@fendianid,@caixaid,@zhiwei,@picname)";
            cmd.Parameters.AddWithValue("@name", name);
            cmd.Parameters.AddWithValue("@nif", nif);
            cmd.Parameters.AddWithValue("@contacto", contacto);
            cmd.Parameters.AddWithValue("@jibengongzi", jibengongzi);
            cmd.Parameters.AddWithValue("@jiangjin", jiangjin);
            cmd.Parameters.AddWithValue("@zhengjianhaoma", zhengjianhaoma);
            cmd.Parameters.AddWithValue("@kaishi", kaishi);
            cmd.Parameters.AddWithValue("@zaizhi", zaizhi);
            // Parameter names are matched without regard to case, so @nib fills @NIB in the
            // statement.
            cmd.Parameters.AddWithValue("@nib", nib);
            cmd.Parameters.AddWithValue("@jieshu", jieshu);
            cmd.Parameters.AddWithValue("@qita", qita);
            cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            cmd.Parameters.AddWithValue("@fendianid", fendianid);
            cmd.Parameters.AddWithValue("@caixaid", caixaid);
            cmd.Parameters.AddWithValue("@zhiwei", zhiwei);
            cmd.Parameters.AddWithValue("@picname", picname);

            sqlcon.Open();
            cmd.ExecuteNonQuery();
            sqlcon.Close();
        }


        /// <summary>
        /// Adds distinct job titles of the company to c1 without clearing it first, so repeated
        /// calls duplicate entries.
        /// </summary>
        public void getPositionType(System.Windows.Forms.ComboBox c1)
        {
            SqlConnection cnn = new SqlConnection(Class2.connetionString);
            cnn.Open();
            String cmdStr = "SELECT distinct zhiwei FROM worksalario where empresaid=@empresaid order  by zhiwei desc";
            SqlCommand cmd = new SqlCommand(cmdStr, cnn);
            cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            System.Data.IDataReader datareader = cmd.ExecuteReader();
            while (datareader.Read())
            {
                c1.Items.Add(datareader[0].ToString());
            }

            cnn.Close();
        }


        /// <summary>
        /// Grid columns are id, name, fendianid and picname, in that order.
        /// </summary>
        public void showWorkers(DataGridView d1)
        {
            d1.Rows.Clear();

            SqlConnection cnn = new SqlConnection(Class2.connetionString);
            cnn.Open();
            String cmdStr = "SELECT id,name,fendianid,picname FROM worksalario where empresaid=@empresaid order  by fendianid desc";
            SqlCommand cmd = new SqlCommand(cmdStr, cnn);
            cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            System.Data.IDataReader datareader = cmd.ExecuteReader();
            while (datareader.Read())
            {
                d1.Rows.Add(datareader[0].ToString(), datareader[1].ToString(), datareader[2].ToString(), datareader[3].ToString());
            }

            cnn.Close();
        }

        public void getWorkersCombo(System.Windows.Forms.ComboBox c1)
        {
            c1.Items.Clear();
            SqlConnection cnn = new SqlConnection(Class2.connetionString);
            cnn.Open();
            String cmdStr = "SELECT  name  FROM worksalario where empresaid=@empresaid order  by fendianid desc";
            SqlCommand cmd = new SqlCommand(cmdStr, cnn);
            cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            System.Data.IDataReader datareader = cmd.ExecuteReader();
            while (datareader.Read())
            {
                c1.Items.Add(datareader[0].ToString());
            }

            cnn.Close();
        }


        /// <summary>
        /// When several rows match, the last one read wins; when none match, the fields keep their
        /// previous values.
        /// </summary>
        public void getWorkers(string id)
        {
            SqlConnection cnn = new SqlConnection(Class2.connetionString);
            cnn.Open();
            String cmdStr = "SELECT name,nif,contacto,jibengongzi,zhengjianhaoma,kaishi,jieshu,nib,qita,fendianid,zhiwei,jiangjin,picname FROM worksalario where id=@id";
            SqlCommand cmd = new SqlCommand(cmdStr, cnn);
            cmd.Parameters.AddWithValue("@id", id ?? "");
            System.Data.IDataReader datareader = cmd.ExecuteReader();
            while (datareader.Read())
            {
                name = datareader[0].ToString();
                nif = datareader[1].ToString();
                contacto = datareader[2].ToString();
                jibengongzi = datareader[3].ToString();
                zhengjianhaoma = datareader[4].ToString();
                kaishi = datareader[5].ToString();
                jieshu = datareader[6].ToString();
                nib = datareader[7].ToString();
                qita = datareader[8].ToString();
                fendianid = datareader[9].ToString();
                zhiwei = datareader[10].ToString();
                jiangjin = datareader[11].ToString();
                picname = datareader[12].ToString();
            }

            cnn.Close();
        }
        /// <summary>
        /// Looks up by name within the company. name is not reassigned, and other fields keep old
        /// values when no row matches.
        /// </summary>
        public void getWorkers2(string name)
        {
            SqlConnection cnn = new SqlConnection(Class2.connetionString);
            cnn.Open();
            String cmdStr = "SELECT  name,nif,contacto,jibengongzi,zhengjianhaoma,kaishi,jieshu,nib,qita,fendianid,zhiwei,jiangjin,picname FROM worksalario where name=@name and empresaid=@empresaid ";
            SqlCommand cmd = new SqlCommand(cmdStr, cnn);
            cmd.Parameters.AddWithValue("@name", name ?? "");
            cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            System.Data.IDataReader datareader = cmd.ExecuteReader();
            while (datareader.Read())
            {

                nif = datareader[1].ToString();
                contacto = datareader[2].ToString();
                jibengongzi = datareader[3].ToString();
                zhengjianhaoma = datareader[4].ToString();
                kaishi = datareader[5].ToString();
                jieshu = datareader[6].ToString();
                nib = datareader[7].ToString();
                qita = datareader[8].ToString();
                fendianid = datareader[9].ToString();
                zhiwei = datareader[10].ToString();
                jiangjin = datareader[11].ToString();
                picname = datareader[12].ToString();
            }

            cnn.Close();
        }

        /// <summary>
        /// Deletes by id alone, with no company filter.
        /// </summary>
        public void DeleteWorkers(string id)
        {
            SqlConnection cnn = new SqlConnection(Class2.connetionString);
            cnn.Open();



            String cmdStr = "delete worksalario where id=@id  ";
            SqlCommand cmd = new SqlCommand(cmdStr, cnn);
            cmd.Parameters.AddWithValue("@id", id ?? "");
            cmd.ExecuteNonQuery();

            cnn.Close();
        }


        /// <summary>
        /// Null strings are stored as empty text. zaizhi, nib and empresaid are left unchanged.
        /// </summary>
        public void UpdateWorkers(string id, string name, string nif, string contacto, int jibengongzi, int jiangjin, string zhengjianhaoma, string kaishi, string jieshu, string qita, string fendianid, string caixaid, string zhiwei, string picname)
        {
            SqlConnection cnn = new SqlConnection(Class2.connetionString);
            cnn.Open();
            String cmdStr = "Update worksalario set name=@name,nif=@nif,contacto=@contacto,jibengongzi=@jibengongzi,jiangjin=@jiangjin,zhengjianhaoma=@zhengjianhaoma,kaishi=@kaishi,jieshu=@jieshu,qita=@qita,fendianid=@fendianid,caixaid=@caixaid,zhiwei=@zhiwei,picname=@picname  where id=@id  ";
            SqlCommand cmd = new SqlCommand(cmdStr, cnn);
            cmd.Parameters.AddWithValue("@name", name ?? "");
            cmd.Parameters.AddWithValue("@nif", nif ?? "");
            cmd.Parameters.AddWithValue("@contacto", contacto ?? "");
            cmd.Parameters.AddWithValue("@jibengongzi", jibengongzi);
            cmd.Parameters.AddWithValue("@jiangjin", jiangjin);
            cmd.Parameters.AddWithValue("@zhengjianhaoma", zhengjianhaoma ?? "");
            cmd.Parameters.AddWithValue("@kaishi", kaishi ?? "");
            cmd.Parameters.AddWithValue("@jieshu", jieshu ?? "");
            cmd.Parameters.AddWithValue("@qita", qita ?? "");
            cmd.Parameters.AddWithValue("@fendianid", fendianid ?? "");
            cmd.Parameters.AddWithValue("@caixaid", caixaid ?? "");
            cmd.Parameters.AddWithValue("@zhiwei", zhiwei ?? "");
            cmd.Parameters.AddWithValue("@picname", picname ?? "");
            cmd.Parameters.AddWithValue("@id", id ?? "");
            cmd.ExecuteNonQuery();

            cnn.Close();
        }

    }
}
