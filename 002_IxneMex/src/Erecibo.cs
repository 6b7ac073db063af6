/*
 * Builds, sends and records an electronic receipt (document type 4) that settles all or part of an
 * existing electronic invoice. The form is filled by the main form and the client-search forms
 * through its public fields. When the user confirms, button1_Click validates the client, NIF, bank
 * data, payment means and, for rent receipts, the rendaRecibo form, then calls xmlsaveAndSend.
 * That method generates the IUD and receipt number, writes the XML, passes it to ClassJiaMi, zips
 * the folder and posts the zip to the e-fatura service. On a response marked as succeeded it
 * records the payment in the database, writes the PDF and closes the form. On a duplicate-IUD
 * error it advances the receipt number so the next attempt uses a new one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Xml;
using RestSharp;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using QRCoder;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace IxneMex
{
    public partial class Erecibo : System.Windows.Forms.Form
    {   //fatura eletronic
        /// <summary>
        /// Helper for e-fatura work: client id lookup, receipt numbering, counter updates, issuance
        /// registration and QR image output. Its static members (LED, serie, reposi, tokenA,
        /// factorRecibo, certificate data) supply most values in the XML and the upload headers.
        /// </summary>
        ClassEfatura ce = new ClassEfatura();
        /// <summary>
        /// The open main form named "zhu", looked up once when this form is created. Its fendianid,
        /// empresaid, operador and empresa controls feed the numbering, the database rows and the
        /// PDF author, so this form is meant to be opened while that form is open.
        /// </summary>
        zhu f1 = (zhu)Application.OpenForms["zhu"];
        /// <summary>
        /// Signed change read from txtTroco in button1_Click. A negative value means a partial
        /// payment and a value of zero or more means the debt is settled. It chooses the
        /// PaymentAmount in the XML, the ledger branch in xmlsaveAndSend and the payment rows in
        /// the PDF.
        /// </summary>
        public int trocox;
        Class4 c4 = new Class4();
        RSATEST rs = new RSATEST();
        /// <summary>
        /// Invoice number and invoice IUD copied from the labels in button1_Click. They are later
        /// written to the ledger row and the reciboFapiao row.
        /// </summary>
        string nfatura;
        string IudRe;
        /// <summary>
        /// IUD of the receipt being issued, set by xmlsaveAndSend through IUDgetFatura. It names
        /// the XML folder and file, the QR image and the PDF.
        /// </summary>
        string IUD;
        /// <summary>
        /// Payment date as yyyy-MM-dd, taken from dateTimePicker1 just before the XML is written.
        /// </summary>
        string paydate;
        /// <summary>
        /// Receipt number, set as a side effect of IUDgetFatura. It is used as DocumentNumber in
        /// the XML, as nrecibo in the database and in the PDF header, so IUDgetFatura must run
        /// before any of those.
        /// </summary>
        public int numf;
        /// <summary>
        /// Payment label stored with the ledger row by f10.insertdeve.
        /// comboBox2_SelectedIndexChanged keeps it in step with the payment means code.
        /// </summary>
        string PAYWAY = "DINHEIRO";
        /// <summary>
        /// When true, ticking checkOutraPais does not open the OutraPais form. It is public so
        /// another form can set it before changing the checkbox.
        /// </summary>
        public bool fromchoose = false;
        public Erecibo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the form from shared settings: shows the retention option, prefills the company
        /// bank data and looks up the client id for the shop shown on the main form.
        /// </summary>
        private void Erecibo_Load(object sender, EventArgs e)
        {
            // The retention checkbox starts hidden in the designer and is shown only when
            // Class2.isrempe is set.
            if (Class2.isrempe)
            {
                this.checkBox1.Visible = true;
            }
            txtNib.Text = Class2.nib;
            txtContaname.Text = Class2.contanome;
            // Runs with the shop id text of the main form, so f1 must not be null at this point.
            ce.getclienID(f1.fendianid.Text);

            //chinese write
            if (Class4.isZhongwen)
            {
                // Only label captions and the confirm button change. The combo box items stay in
                // Portuguese, which matters because comboBox2 and the XML writer compare against
                // the Portuguese item text.
                label13.Text = "输入客户关键字后，按键盘Enter查询";
                label15.Text = "税号:";
                label14.Text = "联系方式:";
                label7.Text = "收据类型";
                label10.Text = "付款方式";
                label12.Text = "付款相关";
                label16.Text = "付款时间：";
                label2.Text = "关联小票";
                label8.Text = "IUD";
                label5.Text = "账户名:";
                label6.Text = "账户Nib";
                label1.Text = "关联发票:";
                label3.Text = "总计";
                label4.Text = "欠";
                label9.Text = "付";

                this.button1.Text = "确定创建收据";
            }
        }
        //clientenew
        private void button3_Click(object sender, EventArgs e)
        {
            // Drops TopMost so the client-creation window can appear above this form.
            this.TopMost = false;

            kehu ph = new kehu();
            ph.Show();
            // The new kehu form is prefilled from the current client, NIF and phone after it is
            // shown. fromErecibo tells it that it was opened from here.
            ph.name.Text = this.cliente.Text.Trim();
            ph.nif.Text = this.nif.Text;
            ph.movel.Text = this.tel.Text.Trim();
            ph.fromErecibo = true;
        }

        /// <summary>
        /// Recomputes the change or remaining debt each time the amount paid is edited, updates the
        /// caption of label11 and syncs the percentage box comboBox3.
        /// </summary>
        private void txtEntrega_TextChanged(object sender, EventArgs e)
        {
            //确认付款多少
            try
            {
                double b = double.Parse(this.txtEntrega.Text.ToString());
                double m = double.Parse(this.txtDeve.Text.ToString());
                // Paid minus owed. For example, paid 600 and owed 1000 give -400, a shortfall.
                // Paid 1200 and owed 1000 give 200 of change.
                double n = b - m;
                // Rounds to a whole number with the default midpoint rule of Math.Round, which
                // rounds to even: -0.5 becomes 0 and 2.5 becomes 2. Because txtTroco always holds
                // a whole number, int.Parse in button1_Click can read it.
                double n2 = Math.Round(n, 0);
                if (n2 < 0)
                {
                    if (c4.getYuyan().Equals("2"))
                    {
                        this.label11.Text = "欠:";

                    }
                    else
                    {
                        this.label11.Text = "Falta:";

                    }
                    // Shows the share of the debt that was paid, as a whole percent. For example,
                    // 100 * 600 / 1000 = 60.
                    this.comboBox3.Text = Math.Round(100 * b / m).ToString();
                }
                else
                {
                    if (c4.getYuyan().Equals("2"))
                    {
                        this.label11.Text = "找钱:";

                    }
                    else
                    {
                        this.label11.Text = "Troco:";

                    }

                    // Any payment that covers the debt, including an overpayment, is shown as
                    // 100%.
                    this.comboBox3.Text = "100";
                }
                // txtTroco holds the signed difference, so it can be negative. Later code relies
                // on the sign to tell a partial payment from a full one.
                this.txtTroco.Text = n2.ToString();
                this.Text = "";
            }
            catch
            {
                // Any non-numeric entry, including an empty box, lands here. The warning goes in
                // the window title and the box is cleared.
                this.Text = "Por favor input dinhero de entrega certo! ";
                this.txtEntrega.Text = "";
            }

        }
        //创建收据xml已经验证过了
        private void button1_Click(object sender, EventArgs e)
        {
            // kehuid still holds its designer text "ID" until a client is picked. kehuid is
            // public, so the client forms can fill it in.
            if (kehuid.Text == "ID")
            {
                MessageBox.Show("Por favor indicar nome de Cliente");
                cliente.Focus();
            }

            else
            {
                // These are captured before validation, so they reflect the labels even when a
                // later check stops the click.
                nfatura = this.txtNfatura.Text;
                IudRe = this.txtIUDrefencia.Text;

                // The checks run in order and stop at the first failure, which gets focus: company
                // NIB, bank account name, client name, then no dot in the client name.
                if (string.IsNullOrWhiteSpace(txtNib.Text))
                {
                    MessageBox.Show("Por favor input nib de empresa");
                    txtNib.Focus();
                        

                }
                else if (string.IsNullOrWhiteSpace(txtContaname.Text))
                {
                        MessageBox.Show("Por favor input conta nome de BANCO");
                        txtContaname.Focus();
                }

                else if (string.IsNullOrWhiteSpace(cliente.Text))
                {
                    MessageBox.Show("Por favor input nome de cliente!");
                    cliente.Focus();

                }
                else if (cliente.Text.Contains("."))
                {
                    // A client name that contains a dot is refused.
                    MessageBox.Show("cliente name nao pode tem.");
                    cliente.Focus();

                }
                else
                {
                    // For other countries the only NIF rule is a trimmed length of 5 to 20
                    // characters, with no digit check. A local NIF has to parse as an int and be
                    // exactly 9 characters long.
                    if (checkOutraPais.Checked)
                    {
                        if (nif.Text.Trim().Length < 5 || nif.Text.Trim().Length > 20)
                        {
                            if (Class4.isZhongwen)
                            {
                                MessageBox.Show("其他国家nif范围5到20位，请输入正确");

                            }
                            else
                            {
                                MessageBox.Show("O intervalo nif de outros países é de 5 a 20 dígitos. Insira corretamente!");
                            }
                            nif.Focus();
                            return;
                        }
                    }
                    else
                    {
                        // The parsed value is thrown away. The parse only tests that the text is
                        // numeric and fits an int.
                        try
                        {
                            int n = int.Parse(nif.Text);
                        }
                        catch
                        {
                            MessageBox.Show("NIF so numero!NIF mesti fica certo pa pode emit Efatura!");
                            nif.Text = "";
                            nif.Focus();
                            return;
                        }
                        // Length is checked on the untrimmed text, so a 9-digit NIF passes and an
                        // 8-digit one is cleared and refused.
                        if (nif.Text.Length == 9)
                        {


                        }
                        else
                        {
                            nif.Text = "";
                            nif.Focus();

                            MessageBox.Show("NIF numero so tem 9 digit");
                            return;
                        }
                    }


                    // Captured here so that xmlsaveAndSend, createXMLFATURAso and savepdfErecibo
                    // all see the same sign, even if the amount is edited later.
                    trocox = int.Parse(this.txtTroco.Text);

                    //检查付款方式
                    if (string.IsNullOrWhiteSpace(txtEntrega.Text))
                    {

                        txtEntrega.Focus();

                    }
                    else
                    {
                        // A zero or negative amount is refused with a title message. An empty box
                        // only moves the focus back to it.
                        if (double.Parse(txtEntrega.Text) <= 0)
                        {
                            this.Text = "Entrega nao pode <=0";

                            txtEntrega.Focus();
                        }
                        else
                        {

                            // Cash needs no payment reference. Other means need
                            // TXTPaymentReference, and its panel is shown when the reference is
                            // missing.
                            if (comboBox2.Text.Trim().Equals("Dinheiro")) { }
                            else
                            {
                                if (string.IsNullOrWhiteSpace(TXTPaymentReference.Text))
                                {
                                    panel2.Visible = true;

                                    TXTPaymentReference.Focus();
                                    MessageBox.Show("Input PaymentReference!");
                                    return;

                                }
                            }

                            //renda的号
                            if (txtReceiptTypeCode.Text.Equals("4"))
                            {


                                // A rent receipt (type code 4) needs the rendaRecibo form open
                                // with an address code filled in. If that form is not open, it is
                                // opened and the click ends, so the user fills it in and clicks
                                // again.
                                if (Class2.checkFormOpen("rendaRecibo"))
                                {
                                    rendaRecibo f2 = (rendaRecibo)Application.OpenForms["rendaRecibo"];
                                    if (string.IsNullOrWhiteSpace(f2.txtAddressCode.Text))
                                        return;
                                }
                                else
                                {
                                    rendaRecibo f2 = new rendaRecibo();
                                    f2.Show();
                                    f2.BringToFront();
                                    return;
                                }
                            }




                            // Nothing is generated, sent or stored unless the user answers Yes.
                            DialogResult dr = MessageBox.Show("Confirma print Recibo?", "Erecibo", MessageBoxButtons.YesNo);
                            if (dr == DialogResult.Yes)
                            {


                                xmlsaveAndSend();

                            }


                        }
                    }


                }
            }

        }
        //签名xml
        private void xmlsaveAndSend()
        {
            // One connection serves the whole send. It is used by the numbering in IUDgetFatura,
            // the counter updates, the ledger insert and the reciboFapiao insert, and it is closed
            // on the success path and again after the outer branch.
            SqlConnection cnn = new SqlConnection(Class2.connetionString);
            cnn.Open();
            // Generates the IUD and, as a side effect, sets numf. Both are needed by
            // createXMLFATURAso below.
            IUD = IUDgetFatura(ClassEfatura.reposi, ClassEfatura.LED, cnn);

            paydate = dateTimePicker1.Value.ToString("yyyy-MM-dd");
            // The client address is passed as "CV". createXMLFATURAso replaces it with the country
            // text when checkOutraPais is ticked.
            createXMLFATURAso(this.IUD, numf.ToString(), Class2.nifloja, Class2.nameloja.Trim(), Class2.localloja.Trim(), Class2.movelloja.Trim(), Class2.emailloja.Trim(), nif.Text.Trim(), cliente.Text.Trim(), "CV", tel.Text.Trim(), ClassEfatura.serie, ClassEfatura.LED, txtReceiptTypeCode.Text, txtIUDrefencia.Text, txtPaymentMeansCode.Text, TXTPaymentReference.Text, paydate, txtNib.Text, txtContaname.Text);
            //签名开始
            ClassJiaMi cjm = new ClassJiaMi();
            // Hands the certificate password and path, the XML file path and the IUD to
            // ClassJiaMi. The zip step below packs whatever is in the xml/IUD folder after this
            // call.
            cjm.jiamiXML(ClassEfatura.cerpassword, ClassEfatura.cerpath, System.IO.Directory.GetCurrentDirectory() + "/xml/" + this.IUD + "/" + this.IUD + ".xml", this.IUD);
            // ZipFile.CreateFromDirectory throws when the target file already exists, so the zip
            // left by an earlier receipt is removed first.
            if (File.Exists(Directory.GetCurrentDirectory() + "/zip/file.zip"))
            {
                File.Delete(Directory.GetCurrentDirectory() + "/zip/file.zip");
            }
            string pt1 = Directory.GetCurrentDirectory() + "/xml/" + this.IUD;
            bool exists = System.IO.Directory.Exists(Directory.GetCurrentDirectory() + "/zip");
            if (!exists)
                System.IO.Directory.CreateDirectory(Directory.GetCurrentDirectory() + "/zip");
            string pt2 = Directory.GetCurrentDirectory() + "/zip/file.zip";
            // Packs the whole xml/IUD folder into zip/file.zip, which is the file uploaded below.
            ZipFile.CreateFromDirectory(pt1, pt2);




            // Posts the zip as a multipart file field named "file" to the e-fatura document
            // endpoint.
            var client = new RestClient("https://services.efatura.cv/v1/dfe");
            client.Timeout = -1;
            var request = new RestRequest(Method.POST);
            // The repository code header and bearer token come from ClassEfatura. The service is
            // asked to reply in XML, which the branches below parse.
            request.AddHeader("cv-ef-repository-code", ClassEfatura.reposi);
            request.AddHeader("Accept", "application/xml");
            request.AddHeader("Authorization", "Bearer " + ClassEfatura.tokenA);
            request.AddFile("file", System.IO.Directory.GetCurrentDirectory() + "/zip/file.zip");
            IRestResponse response = client.Execute(request);

            // An empty reply body closes the connection, hides this form and shows the efatura
            // form flagged as coming from a receipt. No payment is recorded in this branch.
            if (response.Content == "")
            {
                cnn.Close();
                cnn.Dispose();
                this.Hide();
                if (c4.checkFormOpen("efatura"))
                {
                    efatura f1 = (efatura)Application.OpenForms["efatura"];
                    f1.Show();
                    f1.BringToFront();
                    f1.isfromFaturaProforma = false;
                    f1.isfromErecibo = true;


                }
                else
                {
                    efatura f1 = new efatura();
                    f1.Show();
                    f1.isfromFaturaProforma = false;
                    f1.isfromErecibo = true;
                }

            }
            else
            {
                // A reply that is not XML makes LoadXml throw, and that exception is not caught
                // here.
                XmlDocument xd=new XmlDocument();
                xd.LoadXml(response.Content);
                try
                {
                    // Probes the reply shape. When Responses/Response is missing, SelectSingleNode
                    // returns null and the catch shows the raw reply and leaves the method.
                    xd.SelectSingleNode("Responses/Response").Attributes.GetNamedItem("Succeeded");
                }
                catch
                {
                    MessageBox.Show(response.Content);
                    this.button1.Enabled = true;
                    return;
                }
                // The attribute is compared as the exact string "true".
                if (xd.SelectSingleNode("Responses/Response").Attributes.GetNamedItem("Succeeded").Value == "true")
                {
                    //如果是从service来的 就只在这里加吧
                    if (Class2.newNumE)
                    {
                        // When Class2.newNumE is set, the receipt counter for the LED is advanced
                        // only after the service accepted the document.
                        ce.UpdateRCENumz(ClassEfatura.LED,cnn);


                    }
                    this.Text = "you have send efatura sucesso!" + this.IUD;
                    ce.registaEmissao(IUD);
                    // The QR image for the public view address of this IUD is saved as
                    // xml/IUD.PNG. savepdfErecibo later loads it from xml/IUD.png.
                    string path = Path.Combine(Directory.GetCurrentDirectory(), "xml", IUD + ".PNG");

                    ce.saveQRcod("https://pe.efatura.cv/dfe/view/" + IUD, path);

                    // Form10 is created only to call its insertdeve method for the payment ledger
                    // row.
                    Form10 f10 = new Form10();

                    // Partial payment branch. The ledger row gets the amount paid and the positive
                    // remaining debt (minus the negative change), and the label becomes "Retenção
                    // Teu" when the retention box is ticked.
                    if (trocox<0)
                    {
                        string date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        string pagname = "fatura pay";
                        if (checkBox1.Checked)
                        {
                            pagname = "Retenção Teu";
                        }
                        // Example: owed 1000, paid 600. txtTroco is -400, so 600 is recorded as
                        // paid and 400 as still owed. The 0 passed here, where the full-payment
                        // call passes 1, separates the two cases.
                        f10.insertdeve(long.Parse(f1.empresaid.Text), int.Parse(f1.fendianid.Text), txtNtalao.Text, double.Parse(this.txtTotal.Text), this.cliente.Text, this.tel.Text, this.kehuid.Text, double.Parse(this.txtEntrega.Text), -double.Parse(this.txtTroco.Text), date, pagname, 0, f1.operador.Text, nfatura, IudRe, PAYWAY,cnn);


                        if (txtReceiptTypeCode.Text.Equals("4"))
                        {

                            rendaRecibo f2 = (rendaRecibo)Application.OpenForms["rendaRecibo"];
                            // For rent receipts the asset id, address and reference month are read
                            // from the open rendaRecibo form. The payment date text uses the
                            // format string "yyy-MM-dd".
                            insertRecibofapiao(nfatura, numf.ToString(), IudRe, f1.empresaid.Text, f1.fendianid.Text, IUD, pagname, dateTimePicker1.Value.ToString("yyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), txtEntrega.Text, f1.operador.Text, ClassEfatura.serie,f2.txtAddressCode.Text,f2.txtAddressDetail.Text,f2.txtAssetId.Text,f2.dateTimePicker1.Value.ToString("yyyy-MM"),cnn);

                        }
                        else
                        {
                            insertRecibofapiao(nfatura, numf.ToString(), IudRe, f1.empresaid.Text, f1.fendianid.Text, IUD, pagname, dateTimePicker1.Value.ToString("yyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), txtEntrega.Text, f1.operador.Text, ClassEfatura.serie,"","","","", cnn);

                        }
                        // With retention ticked, a retention record stores the absolute shortfall
                        // against the invoice total. Example: owed 1000, paid 960 leaves 40.
                        if (checkBox1.Checked)
                        {
                            ClassTeuRetencao ct = new ClassTeuRetencao();
                            ct.Insertdata(txtNfatura.Text, "Fatura Eletrónica", Math.Abs(double.Parse(txtTroco.Text)), double.Parse(txtTotal.Text), cliente.Text, nif.Text, dateTimePicker1.Value.ToString("yyyy-MM-dd HH:mm:ss"), int.Parse(ClassEfatura.LED),cnn);
                        }
                    }
                    else
                    {
                        string date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        // Full payment branch. The amount owed, not the amount handed over, is
                        // recorded as paid, so any overpayment is not stored. The remaining debt
                        // is 0 and the status argument is 1.
                        f10.insertdeve(long.Parse(f1.empresaid.Text), int.Parse(f1.fendianid.Text), txtNtalao.Text, double.Parse(this.txtTotal.Text), this.cliente.Text, this.tel.Text, this.kehuid.Text, double.Parse(this.txtDeve.Text), 0, date, "fatura pay", 1, f1.operador.Text, nfatura, IudRe, PAYWAY,cnn);


                        if (txtReceiptTypeCode.Text.Equals("4"))
                        {

                            rendaRecibo f2 = (rendaRecibo)Application.OpenForms["rendaRecibo"];
                            // Same as the partial branch, except the total stored is txtDeve (the
                            // debt cleared) instead of txtEntrega.
                            insertRecibofapiao(nfatura, numf.ToString(), IudRe, f1.empresaid.Text, f1.fendianid.Text, IUD, "fatura pay", dateTimePicker1.Value.ToString("yyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), txtDeve.Text, f1.operador.Text, ClassEfatura.serie, f2.txtAddressCode.Text, f2.txtAddressDetail.Text, f2.txtAssetId.Text, f2.dateTimePicker1.Value.ToString("yyyy-MM"),cnn);

                        }
                        else
                        {
                            insertRecibofapiao(nfatura, numf.ToString(), IudRe, f1.empresaid.Text, f1.fendianid.Text, IUD, "fatura pay", dateTimePicker1.Value.ToString("yyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), txtDeve.Text, f1.operador.Text, ClassEfatura.serie, "", "", "", "",cnn);

                        }
                    }

                    // For a foreign client, the checkbox's current Text is printed as the country
                    // next to the NIF. Otherwise "CV" is printed.
                    if (checkOutraPais.Checked)
                    {
                        savepdfErecibo(this.IUD, this.txtNfatura.Text, this.checkOutraPais.Text);

                    }
                    else
                    {
                        savepdfErecibo(this.IUD, this.txtNfatura.Text, "CV");
                    }

                    // Closing this form also runs Erecibo_FormClosed, which closes rendaRecibo.
                    // That is why the rent data is read above, before this point.
                    this.Close();
                    if (Class2.checkFormOpen("Form5"))
                    {
                        Form5 f5 = (Form5)Application.OpenForms["Form5"];
                        f5.Show();
                    }






                }
                else
                {
                    // Takes the first message description from the reply. When that node is
                    // missing, this line throws.
                    string message = xd.SelectSingleNode("Responses/Response/Messages/Message/Description").InnerText;

                    
                    this.Text = "erro,fail to send efatura,try again ,erro is " + message;
                    // A reply about a non-unique IUD advances the receipt numbering, so that on a
                    // retry IUDgetFatura draws a new number and builds a new IUD.
                    if (message.Contains("ser única na PE"))
                    {
                        string me;
                        if (Class4.isZhongwen)
                        {
                            me = "IUD重复，  收据基数将自动增加！请重试！";
                        }
                        else
                        {
                            me = message + "Fator de  RECIBO VAI AUMENTA AUTOMATICA! Tenta outra vez!";
                        }
                        Text = me;
                        // Two numbering schemes exist. With newNumE the LED counter is advanced.
                        // Otherwise the in-memory factorRecibo is increased and saved for this
                        // shop.
                        if (Class2.newNumE)
                        {
                            ce.UpdateRCENumz(ClassEfatura.LED, cnn);

                        }
                        else
                        {
                            ClassEfatura.factorRecibo++;
                            ce.UpdateFactorEfaturaRecibo(ClassEfatura.factorRecibo, f1.fendianid.Text, cnn);
                        }

                    }
                }
            }

            // Reached after every branch except the early return in the reply probe.
            cnn.Close();
            cnn.Dispose();
        }
        //插入
        public void insertRecibofapiao(string nfapiao, string nrecibo, string fapiaoIUD, string empresaid,
           string fendianid, string recibofapiaoIUD, string detail, string paydata, string shijian, string total, string caixa, string serie, string addressCode, string AddressDetail, string AssetId, string ReferencePeriod)
        {
            // Opens its own connection for this one insert. The other overload takes a connection
            // that is already open.
            SqlConnection con = new SqlConnection(Class2.connetionString);

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandType = CommandType.Text;

            // The rent variant adds isRenda = 1 and the four rent columns. The branch depends on
            // txtReceiptTypeCode, not on the arguments, so the rent parameters are ignored for
            // other types.
            if (txtReceiptTypeCode.Text.Equals("4"))
            {
                cmd.CommandText = "INSERT into reciboFapiao(nfapiao,nrecibo,fapiaoIUD, empresaid,fendianid,recibofapiaoIUD,detail,paydata,shijian,total,caixa,serie,led,isRenda, AddressCode,AddressDetail,AssetId,ReferencePeriod) VALUES (@nfapiao,@nrecibo,@fapiaoIUD, @empresaid,@fendianid,@recibofapiaoIUD,@detail,@paydata,@shijian,@total,@caixa,@serie,@led,1, @AddressCode,@AddressDetail,@AssetId,@ReferencePeriod)  ";
                cmd.Parameters.AddWithValue("@AddressCode", addressCode);
                cmd.Parameters.AddWithValue("@AddressDetail", AddressDetail);
                cmd.Parameters.AddWithValue("@AssetId", AssetId);
                cmd.Parameters.AddWithValue("@ReferencePeriod", ReferencePeriod);

            }
            else
            {
                cmd.CommandText = "INSERT into reciboFapiao(nfapiao,nrecibo,fapiaoIUD, empresaid,fendianid,recibofapiaoIUD,detail,paydata,shijian,total,caixa,serie,led ) VALUES (@nfapiao,@nrecibo,@fapiaoIUD, @empresaid,@fendianid,@recibofapiaoIUD,@detail,@paydata,@shijian,@total,@caixa,@serie,@led)  ";

            }

            cmd.Parameters.AddWithValue("@nfapiao", nfapiao);
            cmd.Parameters.AddWithValue("@nrecibo", nrecibo);
            cmd.Parameters.AddWithValue("@fapiaoIUD", fapiaoIUD);
            cmd.Parameters.AddWithValue("@empresaid", empresaid);
            cmd.Parameters.AddWithValue("@fendianid", fendianid);
            cmd.Parameters.AddWithValue("@recibofapiaoIUD", recibofapiaoIUD);
            cmd.Parameters.AddWithValue("@detail", detail);
            cmd.Parameters.AddWithValue("@paydata", paydata);
            cmd.Parameters.AddWithValue("@shijian", shijian);
            cmd.Parameters.AddWithValue("@total", total);
            cmd.Parameters.AddWithValue("@caixa", caixa);
            cmd.Parameters.AddWithValue("@serie", serie);
            // led comes from ClassEfatura.LED and not from a parameter.
            cmd.Parameters.AddWithValue("@led", ClassEfatura.LED);
            con.Open();
            cmd.ExecuteNonQuery();
            con.Close();

        }
        /// <summary>
        /// 加保存验证
        /// </summary>
        public void insertRecibofapiao(string nfapiao, string nrecibo, string fapiaoIUD, string empresaid,
          string fendianid, string recibofapiaoIUD, string detail, string paydata, string shijian, string total, string caixa, string serie, string addressCode, string AddressDetail, string AssetId, string ReferencePeriod,SqlConnection cnn)
        {
           

            // Uses the caller's connection without opening or closing it, so cnn must already be
            // open, as it is in xmlsaveAndSend.
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cnn;
            cmd.CommandType = CommandType.Text;

            if (txtReceiptTypeCode.Text.Equals("4"))
            {
                cmd.CommandText = "INSERT into reciboFapiao(nfapiao,nrecibo,fapiaoIUD, empresaid,fendianid,recibofapiaoIUD,detail,paydata,shijian,total,caixa,serie,led,isRenda, AddressCode,AddressDetail,AssetId,ReferencePeriod) VALUES (@nfapiao,@nrecibo,@fapiaoIUD, @empresaid,@fendianid,@recibofapiaoIUD,@detail,@paydata,@shijian,@total,@caixa,@serie,@led,1, @AddressCode,@AddressDetail,@AssetId,@ReferencePeriod)  ";
                cmd.Parameters.AddWithValue("@AddressCode", addressCode);
                cmd.Parameters.AddWithValue("@AddressDetail", AddressDetail);
                cmd.Parameters.AddWithValue("@AssetId", AssetId);
                cmd.Parameters.AddWithValue("@ReferencePeriod", ReferencePeriod);

            }
            else
            {
                cmd.CommandText = "INSERT into reciboFapiao(nfapiao,nrecibo,fapiaoIUD, empresaid,fendianid,recibofapiaoIUD,detail,paydata,shijian,total,caixa,serie,led ) VALUES (@nfapiao,@nrecibo,@fapiaoIUD, @empresaid,@fendianid,@recibofapiaoIUD,@detail,@paydata,@shijian,@total,@caixa,@serie,@led)  ";

            }

            cmd.Parameters.AddWithValue("@nfapiao", nfapiao);
            cmd.Parameters.AddWithValue("@nrecibo", nrecibo);
            cmd.Parameters.AddWithValue("@fapiaoIUD", fapiaoIUD);
            cmd.Parameters.AddWithValue("@empresaid", empresaid);
            cmd.Parameters.AddWithValue("@fendianid", fendianid);
            cmd.Parameters.AddWithValue("@recibofapiaoIUD", recibofapiaoIUD);
            cmd.Parameters.AddWithValue("@detail", detail);
            cmd.Parameters.AddWithValue("@paydata", paydata);
            cmd.Parameters.AddWithValue("@shijian", shijian);
            cmd.Parameters.AddWithValue("@total", total);
            cmd.Parameters.AddWithValue("@caixa", caixa);
            cmd.Parameters.AddWithValue("@serie", serie);
            cmd.Parameters.AddWithValue("@led", ClassEfatura.LED);
            // Only the command is disposed. The connection stays owned by the caller.
            cmd.ExecuteNonQuery();
            cmd.Dispose();

        }

        /// <summary>
        /// Builds the receipt IUD from the repository code, today's date, the store NIF, the LED,
        /// the document type, the receipt number and 10 random digits, then appends a check value
        /// from ce.GetLuhn.
        /// </summary>
        private string IUDgetFatura(string repositorio, string LEDx, SqlConnection cnn)
        {
            string retone;

            // Draws the next receipt number from the current factorRecibo for this shop and stores
            // it in numf, which the XML, the database rows and the PDF all reuse.
            this.numf = ce.getnumErecibo(ClassEfatura.factorRecibo, f1.fendianid.Text,cnn);

            string year = DateTime.Now.ToString("yyyy");

            string year2;




            string cv = "CV" + repositorio;
            // Takes the last two digits of the four-digit year.
            string year3 = year.Substring(2, 2);
            string mouth = DateTime.Now.ToString("MM");
            string time = DateTime.Now.ToString("dd");
            string nif = Class2.nifloja;
            // Left-pads the LED code to 5 characters. For example, "12" becomes "00012".
            string le = LEDx.PadLeft(5, '0');
            string doucmenTy = "04";
            // The receipt number is padded to 9 digits. For example, 27 becomes "000000027".
            string numfatura = numf.ToString().PadLeft(9, '0');
            // Ten random digits make two IUDs for the same receipt number differ.
            string nuemeroJu = ce.RandomDigits(10);

            // The check value is computed over everything except the leading "CV".
            int po = ce.GetLuhn(repositorio + year3 + mouth + time + nif + le + doucmenTy + numfatura + nuemeroJu);

            string kp = po.ToString();


            // Layout: "CV", repository code, yy, MM, dd, store NIF, 5-digit LED, "04", 9-digit
            // number, 10 random digits, then the check value.
            year2 = cv + year3 + mouth + time + nif + le + doucmenTy + numfatura + nuemeroJu + kp;

            retone = (year2);


            return retone;
        }


        /// <summary>
        /// Writes the receipt XML in the urn:cv:efatura:xsd:v1.0 namespace. It reads several
        /// controls directly (checkOutraPais, comboBox2, txtTotal, txtEntrega, txtDeve and the
        /// rendaRecibo form) besides its parameters, and it depends on trocox already being set.
        /// </summary>
        public void createXMLFATURAso(string iud,string DoNumber,string nifEmitter,string Emittername,string emitterlocal,string emittermovel,string  emiteremail,string kehunif,string kehuname,string kehuaddress,string kehuMovel,
            string Serie, string LedCode, string receiptTypeCode, string IUDold,string PaymentMeansCode,string PaymentReference,string PaymentDate,string NIB,string contaName)
        {
            // The folder is named after the IUD. The relative path in XmlWriter.Create resolves
            // against the same current directory.
            bool exists = System.IO.Directory.Exists(System.IO.Directory.GetCurrentDirectory() + "/xml/" + iud);
            if (!exists)
                System.IO.Directory.CreateDirectory(System.IO.Directory.GetCurrentDirectory() + "/xml/" + iud);
            // Uses the default XmlWriter settings. The writer is disposed, and the file closed, at
            // the end of the using block, before ClassJiaMi reads it.
            using (XmlWriter writer = XmlWriter.Create("xml/" + iud + "/" + iud + ".xml"))
            {
                writer.WriteStartElement("Dfe", "urn:cv:efatura:xsd:v1.0");
                writer.WriteAttributeString("Version", "1.0");
                writer.WriteAttributeString("Id", iud);

                // The document type is fixed to 4 in the XML, matching the "04" segment built into
                // the IUD.
                writer.WriteAttributeString("DocumentTypeCode", "4");
                writer.WriteStartElement("Receipt");
                writer.WriteElementString("LedCode", LedCode);
                writer.WriteElementString("Serie", Serie);
                writer.WriteElementString("DocumentNumber", DoNumber);
                writer.WriteElementString("IssueDate", System.DateTime.Now.ToString("yyyy-MM-dd"));
                writer.WriteElementString("IssueTime", System.DateTime.Now.ToString("HH:mm:ss"));

                writer.WriteStartElement("EmitterParty");
                writer.WriteStartElement("TaxId");
                writer.WriteAttributeString("CountryCode", "CV");
                writer.WriteString(nifEmitter);
                writer.WriteEndElement();

                writer.WriteElementString("Name", Emittername);
                writer.WriteStartElement("Address");
                writer.WriteAttributeString("CountryCode", "CV");
                writer.WriteElementString("AddressDetail", emitterlocal);
                writer.WriteEndElement();

                writer.WriteStartElement("Contacts");
                writer.WriteElementString("Mobilephone", emittermovel);
                writer.WriteElementString("Email", emiteremail);
                writer.WriteEndElement();

                writer.WriteEndElement();
                // For foreign clients the checkbox text is used as both the TaxId country code and
                // the address detail. Otherwise CountryCode is "CV" and the address comes from the
                // caller.
                if (checkOutraPais.Checked)
                {
                    writer.WriteStartElement("ReceiverParty");
                    writer.WriteStartElement("TaxId");
                    writer.WriteAttributeString("CountryCode", checkOutraPais.Text);
                    writer.WriteString(kehunif);
                    writer.WriteEndElement();

                    writer.WriteElementString("Name", kehuname);
                    writer.WriteStartElement("Address");
                    writer.WriteAttributeString("CountryCode", checkOutraPais.Text);
                    writer.WriteElementString("AddressDetail", checkOutraPais.Text);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Contacts");
                    writer.WriteElementString("Mobilephone", kehuMovel);
                    writer.WriteEndElement();

                    writer.WriteEndElement();
                }
                else
                {
                    writer.WriteStartElement("ReceiverParty");
                    writer.WriteStartElement("TaxId");
                    writer.WriteAttributeString("CountryCode", "CV");
                    writer.WriteString(kehunif);
                    writer.WriteEndElement();

                    writer.WriteElementString("Name", kehuname);
                    writer.WriteStartElement("Address");
                    writer.WriteAttributeString("CountryCode", "CV");
                    writer.WriteElementString("AddressDetail", kehuaddress);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Contacts");
                    writer.WriteElementString("Mobilephone", kehuMovel);
                    writer.WriteEndElement();

                    writer.WriteEndElement();


                }




                // The receipt type code is comboBox1's index plus one, so "Renda" gives 4.
                writer.WriteElementString("ReceiptTypeCode", receiptTypeCode);

                // Rent receipts add a RentReceipt block read from the open rendaRecibo form, whose
                // reference period is written as yyyy-MM. That form has to be open, which
                // button1_Click makes sure of for type 4.
                if (receiptTypeCode.Equals("4"))
                {
                    rendaRecibo f1 = (rendaRecibo)Application.OpenForms["rendaRecibo"];

                    writer.WriteStartElement("RentReceipt");

                    writer.WriteElementString("AssetId", f1.txtAssetId.Text);
                    writer.WriteElementString("RentPurposeTypeCode", f1.txtRentPurposeTypeCode.Text);
                    writer.WriteElementString("ContractTypeCode", f1.ContractTypeCode.Text);
                    writer.WriteElementString("RentTypeCode", f1.txtRentTypeCode.Text);

                    writer.WriteElementString("ReferencePeriod", f1.dateTimePicker1.Value.ToString("yyyy-MM"));


                    writer.WriteStartElement("Address");
                    writer.WriteAttributeString("CountryCode", "CV");
                    writer.WriteElementString("AddressDetail", f1.txtAddressDetail.Text);
                    writer.WriteElementString("AddressCode", f1.txtAddressCode.Text);
                    writer.WriteEndElement();

                    writer.WriteEndElement();


                }



                writer.WriteStartElement("References");
                writer.WriteStartElement("Reference");
                writer.WriteStartElement("FiscalDocument");
                writer.WriteAttributeString("IsOldDocument", "false");

                // Links the receipt to the invoice being paid through its IUD, marked as not an
                // old document.
                writer.WriteString(IUDold);
                writer.WriteEndElement();
                // The reference amount is the full invoice total, while the payment amount below
                // is the sum paid now.
                writer.WriteElementString("PaymentAmount", txtTotal.Text);
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.WriteStartElement("Payments");
                writer.WriteStartElement("Payment");
                writer.WriteElementString("PaymentMeansCode", PaymentMeansCode);
                // PaymentReference is written only for payment means other than cash, matching the
                // check in button1_Click.
                if (this.comboBox2.Text.Trim().Equals("Dinheiro")) { }

                else
                {
                    writer.WriteElementString("PaymentReference", PaymentReference);

                }
                writer.WriteElementString("PaymentDate", PaymentDate);

                // Example: owed 1000. Paying 600 gives trocox -400, so 600 is written. Paying 1200
                // gives trocox 200, so 1000 is written.
                writer.WriteElementString("PaymentAmount", trocox < 0 ? txtEntrega.Text : txtDeve.Text);

                // The company's bank NIB and account name as typed in the form, which
                // button1_Click requires to be non-empty.
                writer.WriteStartElement("PayeeFinancialAccount");
                writer.WriteElementString("NIB", NIB);
                writer.WriteElementString("Name", contaName);


                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();

                // Transmission data is fixed: issue mode 1, a constant transmitter tax id, and
                // software code and name with the version from Class2.version.
                writer.WriteStartElement("Transmission");
                writer.WriteElementString("IssueMode", "1");
                writer.WriteStartElement("TransmitterTaxId");
                writer.WriteAttributeString("CountryCode", "CV");
                writer.WriteString("000000000");
                writer.WriteEndElement();

                writer.WriteStartElement("Software");
                writer.WriteElementString("Code", "PELMEMEX");
                writer.WriteElementString("Name", "PELMEMEX");
                writer.WriteElementString("Version", Class2.version());
                writer.WriteEndElement();

                writer.WriteEndElement();

                // The same repository code that goes into the IUD and the upload header.
                writer.WriteElementString("RepositoryCode", ClassEfatura.reposi);

                writer.WriteEndElement();
                writer.Flush();


            }

        }
        //tipo do recibo
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the receipt type to its code by position: Comercial 1, Serviço 2, Comercial e
            // Serviço 3, Renda 4.
            this.txtReceiptTypeCode.Text = (this.comboBox1.SelectedIndex + 1).ToString();
            // Choosing Renda shows the detail button and opens or reuses rendaRecibo, then hides
            // this form until the rent data is entered.
            if (comboBox1.SelectedIndex == 3)
            {
                button2.Visible = true;
                MessageBox.Show(" need more detail!");


                if (Class2.checkFormOpen("rendaRecibo"))
                {
                    rendaRecibo f1 = (rendaRecibo)Application.OpenForms["rendaRecibo"];
                    f1.Show();
                    f1.BringToFront();
                }
                else
                {
                    rendaRecibo f1 = new rendaRecibo();
                    f1.Show();
                    f1.BringToFront();
                }
                this.Hide();
            }
            else
            {
                button2.Visible = false;

            }
        }
        //支付方式
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
             // Maps the payment means text to its code and the ledger label: Dinheiro 10, Cheque
             // 20, Transferência de Credito 30, Cartão do Banco 48. Any means other than cash
             // shows the payment reference panel.
             if(comboBox2.Text=="Dinheiro")
            {
                this.txtPaymentMeansCode.Text = "10";
                panel2.Visible = false;
                PAYWAY = "DINHEIRO";


            }
            else
            {
                panel2.Visible = true;
            if (comboBox2.Text == "Cheque")
            {
                this.txtPaymentMeansCode.Text = "20";
                PAYWAY = "Cheque";
            }
            else if (comboBox2.Text == "Transferência de Credito")
            {
                this.txtPaymentMeansCode.Text = "30";
                    PAYWAY = "Transferência";

                }
            else if(comboBox2.Text == "Cartão do Banco")
            {
                this.txtPaymentMeansCode.Text = "48";
                    PAYWAY = "Vint4";


                }
            }
           
        }

        private void txtTroco_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets the amount paid to a percentage of the debt. For example, owed 1000 and 50 give
        /// 500. Setting txtEntrega then runs txtEntrega_TextChanged, which recomputes the change.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtEntrega.Text = (double.Parse(this.txtDeve.Text) * (int.Parse(this.comboBox3.Text)) / 100).ToString();

        }

        private void comboBox3_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter applies a typed percentage. Non-integer text resets the box to 100 and stops
        /// before touching the amount.
        /// </summary>
        private void comboBox3_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                try
                {
                    int n = int.Parse(comboBox3.Text);
                }
                catch
                {
                    comboBox3.Text = "100";
                    Text = "Número only!";
                    return;
                }
                this.txtEntrega.Text = (double.Parse(this.txtDeve.Text) * (int.Parse(this.comboBox3.Text)) / 100).ToString();
            }
        }
        //enter
        private void cliente_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter runs a client search in kehushow with the typed text, reusing that form when
            // it is open. The isfromErecibo flag is set after the search in the new-form branch,
            // but before it in the reuse branch.
            if (e.KeyData == Keys.Return)
            {
 

                this.TopMost = false;
                if (Class2.checkFormOpen("kehushow"))
                {
                    kehushow f1 = (kehushow)Application.OpenForms["kehushow"];
                    f1.isfromErecibo = true;
                    f1.textBox1.Text = this.cliente.Text;
                    f1.button1_Click(sender, e);
                }
                else
                {
                    kehushow f1 = new kehushow();
                    f1.Show();
                    f1.BringToFront();
                    f1.textBox1.Text = this.cliente.Text;
                    f1.button1_Click( sender, e);
                    f1.isfromErecibo = true;
                }
            }
        }

        /// <summary>
        /// Closes the rendaRecibo form along with this one, so rent data does not carry over to the
        /// next receipt.
        /// </summary>
        private void Erecibo_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Class2.checkFormOpen("rendaRecibo"))
            {
                rendaRecibo f1 = (rendaRecibo)Application.OpenForms["rendaRecibo"];
                f1.Close();
            }
        }

        /// <summary>
        /// Reopens or creates the rent detail form and hides this one. The button is visible only
        /// while Renda is selected.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {


            if (Class2.checkFormOpen("rendaRecibo"))
            {
                rendaRecibo f1 = (rendaRecibo)Application.OpenForms["rendaRecibo"];
                f1.Show();
                f1.BringToFront();
            }
            else
            {
                rendaRecibo f1 = new rendaRecibo();
                f1.Show();
                f1.BringToFront();
            }

            this.Hide();
        }

        /// <summary>
        /// Ticking retention pays 96% of the debt by transfer. Example: owed 1000 gives 960 paid
        /// and txtTroco -40, so the send follows the partial-payment path and records a retention
        /// of 40.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            //retenção teu

            if (checkBox1.Checked)
            {
                this.txtEntrega.Text = (double.Parse(this.txtDeve.Text) * 0.96).ToString();
                this.comboBox2.Text = "Transferência de Credito";
            }
        }

        private void checkOutraPais_CheckedChanged(object sender, EventArgs e)
        {
            // The fromchoose guard lets another form change the checkbox without reopening the
            // country picker. Unticking never opens it.
            if (!fromchoose)
            {


                if (this.checkOutraPais.Checked)
                {
                    // Opens the country picker flagged as coming from here and hides this form
                    // while it is used.
                    OutraPais f1 = new OutraPais();
                    f1.Show();
                    f1.BringToFront();
                    f1.fromErecibo = true;
                    this.Hide();
                }
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Opens the Recibo folder, where savepdfErecibo writes the PDFs, in Windows Explorer.
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe", Directory.GetCurrentDirectory() + @"\Recibo");


        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.TopMost = false;
            if (Class2.checkFormOpen("kehushow"))
            {
                kehushow f1 = (kehushow)Application.OpenForms["kehushow"];
                f1.isfromErecibo = true;
                f1.textBox1.Text = this.cliente.Text;
                f1.button1_Click(sender, e);
            }
            else
            {
                kehushow f1 = new kehushow();
                f1.Show();
                f1.BringToFront();
                f1.textBox1.Text = this.cliente.Text;
                f1.button1_Click(sender, e);
                f1.isfromErecibo = true;
            }
        }

        /// <summary>
        /// Writes Recibo(IUD).pdf in the Recibo folder from the form's current values, then opens
        /// it. Called only after the service accepted the receipt, so the QR image and numf already
        /// exist.
        /// </summary>
        private void savepdfErecibo(string IUD,string nfatura,string codepais)
        {
            DirectoryInfo di = new DirectoryInfo(Directory.GetCurrentDirectory() + @"\Recibo");
            if (di.Exists)
            {


            }
            else
            {
                di.Create();
            }
            // Named after the IUD, so each issued receipt gets its own file. FileMode.Create
            // overwrites a file with the same name.
            string pdfname = "Recibo(" + IUD + ")"+ ".pdf";
            iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 20, 20, 20, 20);

            FileStream fs = new FileStream(Directory.GetCurrentDirectory() + @"\Recibo\" + pdfname, FileMode.Create);
            iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
            doc.Open();

            doc.AddAuthor((this.f1.empresa.Text.ToString()));
            doc.AddCreator("");
            doc.AddKeywords("");
            doc.AddSubject("");
            doc.AddTitle("");
            iTextSharp.text.Font font9 = iTextSharp.text.FontFactory.GetFont("arial", 11, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.BLACK);
            iTextSharp.text.Font font11 = iTextSharp.text.FontFactory.GetFont("arial", 15, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.BLACK);
            iTextSharp.text.Font font13 = iTextSharp.text.FontFactory.GetFont("arial", 9, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.BLACK);
            iTextSharp.text.Font font15 = iTextSharp.text.FontFactory.GetFont("arial", 13, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK);



            iTextSharp.text.pdf.PdfPTable table0 = new iTextSharp.text.pdf.PdfPTable(2);
            table0.WidthPercentage = 100;
            table0.HorizontalAlignment = 2;
            table0.SpacingAfter = 5;
            float[] fo = new float[2];

            fo[0] = 200;
            fo[1] = 800;
            table0.SetWidths(fo);
            // When logo.jpg is missing or unreadable, neither the logo nor the company description
            // is added, and the header table stays empty.
            try
            {
                String LOGO = System.IO.Path.GetFullPath(System.IO.Directory.GetCurrentDirectory() + "\\logo.jpg");
                System.IO.FileStream fs2 = new System.IO.FileStream(LOGO, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.Drawing.Image image2 = System.Drawing.Image.FromStream(fs2);
                iTextSharp.text.Image pdfImage2 = iTextSharp.text.Image.GetInstance(image2, System.Drawing.Imaging.ImageFormat.Jpeg);
                pdfImage2.Alignment = Element.ALIGN_LEFT;
                pdfImage2.ScaleAbsolute(75f, 75f);
                iTextSharp.text.pdf.PdfPCell cell0 = new iTextSharp.text.pdf.PdfPCell(pdfImage2);
                cell0.HorizontalAlignment = 0;
                cell0.BorderWidthBottom = 0;
                cell0.BorderWidthTop = 0;
                cell0.BorderWidthLeft = 0;
                cell0.BorderWidthRight = 0;

                table0.AddCell(cell0);
                //  logoja 公司介绍
                iTextSharp.text.pdf.PdfPCell cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(Class2.jieshao, font15));
                cell.HorizontalAlignment = 0;
                cell.BorderWidthBottom = 0;
                cell.BorderWidthTop = 0;
                cell.BorderWidthLeft = 0;
                cell.BorderWidthRight = 0;
                table0.AddCell(cell);
            }
            catch //logo加载失败后 也能用
            {

            }


            doc.Add(table0);

            iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(2);
            table.WidthPercentage = 100;
            table.HorizontalAlignment = 2;
            table.SpacingAfter = 5;
            float[] widths = new float[2];

            widths[0] = 500;
            widths[1] = 500;
            table.SetWidths(widths);

            iTextSharp.text.pdf.PdfPCell cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(Class2.nameloja, font11));
            cell1.HorizontalAlignment = 0;
            cell1.BorderWidthBottom = 0;
            cell1.BorderWidthTop = 0;
            cell1.BorderWidthLeft = 0;
            cell1.BorderWidthRight = 0;
            table.AddCell(cell1);

            // Shows numf, the number drawn in IUDgetFatura for this send.
            iTextSharp.text.pdf.PdfPCell cell2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Recibo N°" + this.numf.ToString(), font9));
            cell2.HorizontalAlignment = 2;
            cell2.BorderWidthBottom = 0;
            cell2.BorderWidthTop = 0;
            cell2.BorderWidthLeft = 0;
            cell2.BorderWidthRight = 0;
            table.AddCell(cell2);



            iTextSharp.text.pdf.PdfPCell cell10 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("NIF: " + Class2.nifloja, font9));
            cell10.BorderWidthBottom = 0;
            cell10.BorderWidthTop = 0;
            cell10.BorderWidthLeft = 0;
            cell10.BorderWidthRight = 0;
            table.AddCell(cell10);

            iTextSharp.text.pdf.PdfPCell cell13 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Operador:" + f1.operador.Text, font9));
            cell13.HorizontalAlignment = 2;
            cell13.BorderWidthBottom = 0;
            cell13.BorderWidthTop = 0;
            cell13.BorderWidthLeft = 0;
            cell13.BorderWidthRight = 0;
            table.AddCell(cell13);

            iTextSharp.text.pdf.PdfPCell cell11 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Contacto:" + Class2.telloja + " / " + Class2.movelloja, font9));
            cell11.HorizontalAlignment = 0;
            cell11.BorderWidthBottom = 0;
            cell11.BorderWidthTop = 0;
            cell11.BorderWidthLeft = 0;
            cell11.BorderWidthRight = 0;
            table.AddCell(cell11);

            iTextSharp.text.pdf.PdfPCell cell14 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Data:" + DateTime.Now.ToString(), font9));
            cell14.HorizontalAlignment = 2;
            cell14.BorderWidthBottom = 0;
            cell14.BorderWidthTop = 0;
            cell14.BorderWidthLeft = 0;
            cell14.BorderWidthRight = 0;
            table.AddCell(cell14);

            iTextSharp.text.pdf.PdfPCell cell12 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Local: " + Class2.localloja, font9));
            cell12.HorizontalAlignment = 0;
            cell12.BorderWidthBottom = 0;
            cell12.BorderWidthTop = 0;
            cell12.BorderWidthLeft = 0;
            cell12.BorderWidthRight = 0;
            table.AddCell(cell12);
            // Combines the receipt type text with the LED and serie from ClassEfatura.
            iTextSharp.text.pdf.PdfPCell cell15 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Tipo de Recibo: " + this.comboBox1.Text + "/Led:" + ClassEfatura.LED + " Serie:" + ClassEfatura.serie , font9));
            cell15.HorizontalAlignment = 2;
            cell15.BorderWidthBottom = 0;
            cell15.BorderWidthTop = 0;
            cell15.BorderWidthLeft = 0;
            cell15.BorderWidthRight = 0;
            table.AddCell(cell15);








            doc.Add(table);

            iTextSharp.text.pdf.draw.LineSeparator line1 = new iTextSharp.text.pdf.draw.LineSeparator(1, 100, iTextSharp.text.BaseColor.BLUE, Element.ALIGN_CENTER, 0);
            doc.Add(line1);

            iTextSharp.text.Paragraph pahead = new iTextSharp.text.Paragraph("Nome: " + cliente.Text, font9);
            pahead.Alignment = Element.ALIGN_LEFT;
            doc.Add(pahead);
            // codepais is "CV" or the foreign country text chosen by the caller.
            iTextSharp.text.Paragraph pahead1 = new iTextSharp.text.Paragraph("Nif: " + nif.Text + " , " + codepais, font9);
            pahead1.Alignment = Element.ALIGN_LEFT;
            doc.Add(pahead1);
            doc.Add(new iTextSharp.text.Paragraph("  ", font9));


            iTextSharp.text.pdf.PdfPTable table2 = new iTextSharp.text.pdf.PdfPTable(3);
            table2.WidthPercentage = 100;
            table2.HorizontalAlignment = 2;
            table2.SpacingAfter = 5;
            float[] widths2 = new float[3];

            widths2[0] = 70;
            widths2[1] = 300;
            widths2[2] = 120;
            table2.SetWidths(widths2);

            iTextSharp.text.pdf.PdfPCell cell21 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("N° fatura", font9));
            table2.AddCell(cell21);

            iTextSharp.text.pdf.PdfPCell cell31 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Documento Fiscal", font9));
            table2.AddCell(cell31);

            iTextSharp.text.pdf.PdfPCell celln = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Total Fatura: ", font9));
            table2.AddCell(celln);




            iTextSharp.text.pdf.PdfPCell cell211 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(this.txtNfatura.Text, font9));
            table2.AddCell(cell211);

            iTextSharp.text.pdf.PdfPCell cell311 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(txtIUDrefencia.Text, font9));
            table2.AddCell(cell311);

            // Amounts use pt-BR number formatting with two decimals. For example, 1234.5 prints as
            // 1.234,50.
            iTextSharp.text.pdf.PdfPCell celln1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(string.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", double.Parse(this.txtTotal.Text.Trim()), font9)
                , font9));
            celln1.HorizontalAlignment = 2;
            table2.AddCell(celln1);


            doc.Add(table2);

            iTextSharp.text.Paragraph pa = new iTextSharp.text.Paragraph("Pagamentos ", font9);
            pa.Alignment = Element.ALIGN_LEFT;
            doc.Add(pa);
            iTextSharp.text.pdf.PdfPTable t2 = new iTextSharp.text.pdf.PdfPTable(2);
            t2.WidthPercentage = 100;
            t2.HorizontalAlignment = 2;
            t2.SpacingAfter = 5;
            float[] t22 = new float[2];

            t22[0] = 100;
            t22[1] = 100;
            t2.SetWidths(t22);


            iTextSharp.text.pdf.PdfPCell cell9 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Meio Pagamento: ", font9));
            t2.AddCell(cell9);
            iTextSharp.text.pdf.PdfPCell cell91 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(comboBox2.Text, font9));
            t2.AddCell(cell91);

            iTextSharp.text.pdf.PdfPCell cell92 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Ante ja paga: ", font9));
            t2.AddCell(cell92);
            // Already paid before this receipt is the invoice total minus the current debt.
            // Example: total 1500 and owed 1000 print 500.
            double ropt = double.Parse(this.txtTotal.Text) - double.Parse(this.txtDeve.Text);
            iTextSharp.text.pdf.PdfPCell cell921 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(string.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", ropt, font11), font11));
            cell921.HorizontalAlignment = 2;
            t2.AddCell(cell921);

            iTextSharp.text.pdf.PdfPCell cell93 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Deve: ", font9));
            t2.AddCell(cell93);
            iTextSharp.text.pdf.PdfPCell cell931 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(string.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", double.Parse(this.txtDeve.Text), font11), font11));
            cell931.HorizontalAlignment = 2;
            t2.AddCell(cell931);

            iTextSharp.text.pdf.PdfPCell cell94 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Data Pagamento: ", font9));
            t2.AddCell(cell94);
            iTextSharp.text.pdf.PdfPCell cell941 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(dateTimePicker1.Value.ToString("yyyy-MM-dd"), font9));
            t2.AddCell(cell941);
            // Mirrors the XML amount rule. A partial payment prints the amount handed over and the
            // remaining shortfall, labelled as retention when that box is ticked. A full payment
            // prints the debt as paid in full.
            if (trocox < 0)
            {
                iTextSharp.text.pdf.PdfPCell cell95 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Montante Pagamento: ", font9));
                t2.AddCell(cell95);
                iTextSharp.text.pdf.PdfPCell cell951 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(string.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", double.Parse(this.txtEntrega.Text.Trim()), font11), font11));
                cell951.HorizontalAlignment = 2;
                t2.AddCell(cell951);
                if (checkBox1.Checked)
                {
                    iTextSharp.text.pdf.PdfPCell cel743 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Retenção Teu: ", font9));
                    t2.AddCell(cel743);

                }
                else
                {
                    iTextSharp.text.pdf.PdfPCell cell96 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Falta Pagar: ", font9));
                    t2.AddCell(cell96);
                }

                // The shortfall is shown as a positive number. For example, txtTroco -400 prints
                // 400,00.
                iTextSharp.text.pdf.PdfPCell cell961 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(string.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", Math.Abs(double.Parse(this.txtTroco.Text)), font11), font11));
                cell961.HorizontalAlignment = 2;
                t2.AddCell(cell961);
            }
            else
            {
                //确认支付了所有
                iTextSharp.text.pdf.PdfPCell cell95 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Montante Pagamento: ", font9));
                t2.AddCell(cell95);
                iTextSharp.text.pdf.PdfPCell cell951 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(string.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", double.Parse(this.txtDeve.Text), font11), font11));
                cell951.HorizontalAlignment = 2;
                t2.AddCell(cell951);
                iTextSharp.text.pdf.PdfPCell cell96 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Satus do pagamento: ", font9));
                t2.AddCell(cell96);
                iTextSharp.text.pdf.PdfPCell cell961 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Ja paga tudo! ", font9));
                cell961.HorizontalAlignment = 2;
                t2.AddCell(cell961);


            }



            doc.Add(t2);

            // Rent receipts add a table read from the still-open rendaRecibo form. The form is
            // closed only later, when this form closes.
            if (txtReceiptTypeCode.Text.Equals("4"))
            {
                rendaRecibo f3 = (rendaRecibo)Application.OpenForms["rendaRecibo"];
                iTextSharp.text.Paragraph pj1 = new iTextSharp.text.Paragraph("Asset: ", font9);
                pj1.Alignment = Element.ALIGN_LEFT;
                doc.Add(pj1);
                iTextSharp.text.pdf.PdfPTable tj1 = new iTextSharp.text.pdf.PdfPTable(2);
                tj1.WidthPercentage = 100;
                tj1.HorizontalAlignment = 2;
                tj1.SpacingAfter = 5;
                float[] fj1 = new float[2];

                fj1[0] = 60;
                fj1[1] = 100;
                tj1.SetWidths(fj1);

                iTextSharp.text.pdf.PdfPCell cellj1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("AssetId: ", font9));
                tj1.AddCell(cellj1);
                iTextSharp.text.pdf.PdfPCell cellj2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(f3.txtAssetId.Text, font9));
                tj1.AddCell(cellj2);

                iTextSharp.text.pdf.PdfPCell cellj3 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("RentPurposeType: ", font9));
                tj1.AddCell(cellj3);
                iTextSharp.text.pdf.PdfPCell cellj4 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(f3.comboBox1.Text, font9));
                tj1.AddCell(cellj4);

                iTextSharp.text.pdf.PdfPCell cellj5 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("ContractType: ", font9));
                tj1.AddCell(cellj5);
                iTextSharp.text.pdf.PdfPCell cellj6 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(f3.txtContractTypeCode.Text, font9));
                tj1.AddCell(cellj6);

                iTextSharp.text.pdf.PdfPCell cellj7 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("RentType: ", font9));
                tj1.AddCell(cellj7);
                iTextSharp.text.pdf.PdfPCell cellj8 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(f3.comboBox3.Text, font9));
                tj1.AddCell(cellj8);

                iTextSharp.text.pdf.PdfPCell cellj9 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("ReferencePeriod: ", font9));
                tj1.AddCell(cellj9);
                iTextSharp.text.pdf.PdfPCell cellj10 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(f3.dateTimePicker1.Value.ToString("yyyy-MM"), font9));
                tj1.AddCell(cellj10);



                iTextSharp.text.pdf.PdfPCell cellj11 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("AddressDetail: ", font9));
                tj1.AddCell(cellj11);
                iTextSharp.text.pdf.PdfPCell cellj12 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(f3.txtAddressDetail.Text, font9));
                tj1.AddCell(cellj12);

                iTextSharp.text.pdf.PdfPCell cellj13 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("AddressCode: ", font9));
                tj1.AddCell(cellj13);
                iTextSharp.text.pdf.PdfPCell cellj14 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(f3.txtAddressCode.Text, font9));
                tj1.AddCell(cellj14);




                doc.Add(tj1);

            }
            iTextSharp.text.Paragraph pa1 = new iTextSharp.text.Paragraph("\n", font13);
            pa1.Alignment = Element.ALIGN_CENTER;
            doc.Add(pa1);
            //nib conta

            iTextSharp.text.Paragraph pa11 = new iTextSharp.text.Paragraph("NIB: " + this.txtNib.Text + "    CONTA NOME: " + this.txtContaname.Text, font13);
            pa11.Alignment = Element.ALIGN_CENTER;
            doc.Add(pa11);

            iTextSharp.text.Paragraph pa3 = new iTextSharp.text.Paragraph("\n", font13);
            pa3.Alignment = Element.ALIGN_CENTER;
            doc.Add(pa3);

            //add图片
            iTextSharp.text.pdf.PdfPTable table5 = new iTextSharp.text.pdf.PdfPTable(1);

            // Adds the QR image saved by xmlsaveAndSend with the IUD printed below it. When the
            // image is missing, the whole table is left out.
            try
            {
                String path72 = System.IO.Path.GetFullPath(System.IO.Directory.GetCurrentDirectory() + "\\xml\\" + IUD + ".png");
                System.IO.FileStream fs2 = new System.IO.FileStream(path72, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.Drawing.Image image2 = System.Drawing.Image.FromStream(fs2);
                iTextSharp.text.Image pdfImage2 = iTextSharp.text.Image.GetInstance(image2, System.Drawing.Imaging.ImageFormat.Png);
                pdfImage2.Alignment = Element.ALIGN_CENTER;
                pdfImage2.ScaleAbsolute(75f, 75f);
                iTextSharp.text.pdf.PdfPCell cell51 = new iTextSharp.text.pdf.PdfPCell(pdfImage2);
                cell51.HorizontalAlignment = 1;
                cell51.BorderWidthBottom = 0;
                cell51.BorderWidthTop = 0;
                cell51.BorderWidthLeft = 0;
                cell51.BorderWidthRight = 0;
                table5.AddCell(cell51);
                iTextSharp.text.Paragraph pak = new iTextSharp.text.Paragraph(IUD, font13);
                pak.Alignment = Element.ALIGN_CENTER;
                table5.AddCell(pak);
                doc.Add(table5);

            }
            catch
            {

            }
            iTextSharp.text.Paragraph pa2 = new iTextSharp.text.Paragraph("Processado pelo programa PELMEMEX licenciado exclusivamente pelo contribuinte : " + Class2.nameloja, font13);

            pa2.Alignment = Element.ALIGN_CENTER;
            // The footer is drawn at a fixed position near the bottom of the page, in the box from
            // (10,10) to (600,50), instead of following the flowing content.
            PdfContentByte cb = writer.DirectContent;
            iTextSharp.text.pdf.ColumnText ct = new iTextSharp.text.pdf.ColumnText(cb);
            ct.SetSimpleColumn(10, 10, 600, 50);
            ct.AddText(pa2);
            ct.Go();






            // Closing the document before the stream finishes the PDF file, so the file is
            // complete before it is opened below.
            doc.Close();
            fs.Close();


            // With no PDF printer configured, the file is launched as a process by its path.
            // Otherwise it is shown in the program's pdfView form.
            if (Class2.pdfprinter == "")
            {
                System.Diagnostics.Process myprocess = new System.Diagnostics.Process();
                myprocess.StartInfo.CreateNoWindow = true;
                myprocess.StartInfo.FileName = Directory.GetCurrentDirectory() + "/Recibo/" + pdfname;
                myprocess.Start();
            }
            else
            {
                pdfView f10 = new pdfView();
                f10.filePath = Directory.GetCurrentDirectory() + "/Recibo/" + pdfname;
                f10.Show();
                f10.BringToFront();

            }
        }
    }
}
