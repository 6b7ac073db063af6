/*
 * A Windows Forms dialog that links accountants to the current company through a remote JSON API,
 * searches registered accountants, unlinks one and opens an invitation e-mail. On load it sets
 * captions by the Class4.isZhongwen flag, choosing Chinese or Portuguese. It then asks the server
 * for the already linked accountants, which fill dgvCurrentAccountants. Searching fills
 * dgvAccountants, and clicking a row there copies its e-mail into txtEmail, which the link,
 * duplicate check and invitation all read. Each request builds its own HttpClient; link, unlink
 * and lookup requests carry company fields from Class2, and a successful link or unlink reloads
 * the linked list.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace IxneMex.NewFolder1
{
    public class FormAccountantLink : Form
    {
        private System.Windows.Forms.Panel Panel1;
        private System.Windows.Forms.Label lblEmailTitle;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Grid of registered accountants from a search; clicking a row copies its first cell into
        /// txtEmail.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvAccountants;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btndelete;
        /// <summary>
        /// Grid of accountants already linked to this company; its Email column is read by name by
        /// the duplicate check and by unlinking.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvCurrentAccountants;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Search text for button1, sent trimmed as the item query parameter.
        /// </summary>
        private System.Windows.Forms.TextBox txtitem;
        private System.Windows.Forms.Button button3;

        /// <summary>
        /// Base for every endpoint. Each call appends a path such as all, link-by-email or unbind,
        /// so the trailing slash must stay.
        /// </summary>
        private readonly string apiBaseUrl = "https://www.contabil-portal.example/api/accountants/";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Row type for search results. JSON.NET fills it by property name, and binding generates
        /// one grid column per property, named after it, which the header renaming relies on.
        /// </summary>
        public   class AccountantInfo
        {
            public string Email { get; set; }
            public string Nome { get; set; }
            public string EmpresaContabil { get; set; }
            public string endereco { get; set; }
            public string telefone { get; set; }
            public string data_cadastro { get; set; }
        }
        /// <summary>
        /// Reply shape of link-by-email; only success and message are read.
        /// </summary>
        public class ApiResponse
        {
            public bool success { get; set; }
            public string message { get; set; }
        }

        /// <summary>
        /// Row type for get-linked-accountants; its Email property yields the column that the
        /// duplicate check and unlinking look up by name.
        /// </summary>
        public class LinkedAccountantInfo
        {
            public int IdContador { get; set; }
            public string Email { get; set; }
            public string Nome { get; set; }
            public string EmpresaContabil { get; set; }
            public string Telefone { get; set; }
            public string DataConfirmacao { get; set; }
        }



        /// <summary>
        /// InitializeComponent must run before any handler touches the controls.
        /// </summary>
        public FormAccountantLink()
        {
            InitializeComponent();
        }
        private async void FormAccountantLink_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Sets captions from Class4.isZhongwen, with Chinese strings when set and the Portuguese
        /// branch otherwise. A control not set in the chosen branch keeps the text given in
        /// InitializeComponent.
        /// </summary>
        private void ApplyLanguage()
        {
            if (Class4.isZhongwen)
            {
                button2.Text = "通知会计";
                this.Text = "管理会计关联";
                lblEmailTitle.Text = "会计邮箱:";
                btnConfirm.Text = "确定关联";
                groupBox1.Text = "已注册会计列表（点击后选择）";
                btndelete.Text = "解绑会计";
                label1.Text = "已绑定会计信息列表";
                button3.Text = "PFSC会计注册网站(www.contabil-portal.example)";


            }
            else //葡萄牙语
            {
                button2.Text = "Send email contador";
                this.Text = "Gestão de Vínculo de Contador";
                lblEmailTitle.Text = "E-mail do Contador:";
                btnConfirm.Text = "Confirmar Vínculo";
                groupBox1.Text = "Lista de Contadores Registrados(Global，click escolhe)";
                label1.Text = "Lista de informações contábeis já vinculadas";
            }
        }
        /// <summary>
        /// Fetches the accountants from the all endpoint into dgvAccountants. A non-success status
        /// leaves the grid as it was, and a thrown error shows a localized message box.
        /// </summary>
        private async Task LoadAccountantList()
        {
            Console.WriteLine(" loading " + this.apiBaseUrl);
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    var response = await client.GetAsync(apiBaseUrl + "all");
                    if (response.IsSuccessStatusCode)
                    {
                        var json = await response.Content.ReadAsStringAsync();
                        var list = JsonConvert.DeserializeObject<List<AccountantInfo>>(json);

                        // Binding makes the grid generate columns from AccountantInfo properties,
                        // so Columns["Email"] and the others exist only after this line.
                        dgvAccountants.DataSource = list;
                        dgvAccountants.AutoResizeColumns();

                        // 设置列名中文映射（可选）
                        if (Class4.isZhongwen)
                        {
                            dgvAccountants.Columns["Email"].HeaderText = "邮箱";
                            dgvAccountants.Columns["Nome"].HeaderText = "姓名";
                            dgvAccountants.Columns["EmpresaContabil"].HeaderText = "所属公司";
                        }
                        else {
                            dgvAccountants.Columns["Email"].HeaderText = "E-mail";
                            dgvAccountants.Columns["Nome"].HeaderText = "Nome";
                            dgvAccountants.Columns["EmpresaContabil"].HeaderText = "Empresa Contábil";
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                var msg = Class4.isZhongwen ? "加载失败: " : "Erro ao carregar: ";
                MessageBox.Show(msg + ex.Message);
            }
        }
        /// <summary>
        /// Works like LoadAccountantList but queries the cha endpoint with the search text. The
        /// text is escaped, so "a b&amp;c" is sent as a%20b%26c, and a null item is sent as empty.
        /// </summary>
        private async Task LoadAccountantListCha(string item)
        {
            Console.WriteLine(" loading " + this.apiBaseUrl + "cha?item=" + item);
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    var response = await client.GetAsync(apiBaseUrl + "cha?item=" + Uri.EscapeDataString(item ?? ""));
                    if (response.IsSuccessStatusCode)
                    {
                        var json = await response.Content.ReadAsStringAsync();
                        var list = JsonConvert.DeserializeObject<List<AccountantInfo>>(json);

                        dgvAccountants.DataSource = list;
                        dgvAccountants.AutoResizeColumns();

                        // 设置列名中文映射（可选）
                        if (Class4.isZhongwen)
                        {
                            dgvAccountants.Columns["Email"].HeaderText = "邮箱";
                            dgvAccountants.Columns["Nome"].HeaderText = "姓名";
                            dgvAccountants.Columns["EmpresaContabil"].HeaderText = "所属公司";
                        } else {
                            dgvAccountants.Columns["Email"].HeaderText = "E-mail";
                            dgvAccountants.Columns["Nome"].HeaderText = "Nome";
                            dgvAccountants.Columns["EmpresaContabil"].HeaderText = "Empresa Contábil";
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                var msg = Class4.isZhongwen ? "加载失败: " : "Erro ao carregar: ";
                MessageBox.Show(msg + ex.Message);
            }
        }

        private async void btnConfirm_Click(object sender, EventArgs e)
        {
           
        }

        private async void button1_Click(object sender, EventArgs e)
        {
            // Trimming means a blank or spaces-only box sends an empty item.
            await LoadAccountantListCha(this.txtitem.Text.Trim());

        }

        /// <summary>
        /// This is the Load handler wired in InitializeComponent: captions are set first, then the
        /// linked list is requested. RefreshLinkedAccountants is async void, so loading does not
        /// wait for the reply.
        /// </summary>
        private void FormAccountantLink_Load_1(object sender, EventArgs e)
        {
            ApplyLanguage();
           // 【新增】窗体加载时，查询是否已绑定会计
            RefreshLinkedAccountants();
        }

        /// <summary>
        /// Links the e-mail in txtEmail to the current company through link-by-email, after
        /// refusing one already shown in dgvCurrentAccountants.
        /// </summary>
        private async void btnConfirm_Click_1(object sender, EventArgs e)
        {
            for (int i = this.dgvCurrentAccountants.Rows.Count, x = 0; x < i; x++)
            {
                var emaifind = this.dgvCurrentAccountants.Rows[x].Cells["Email"].Value.ToString();
                if (emaifind.Trim() == this.txtEmail.Text.Trim())
                {
                    dgvCurrentAccountants.Rows[x].DefaultCellStyle.BackColor = System.Drawing.Color.IndianRed;
                    System.Windows.Forms.MessageBox.Show(Class4.isZhongwen ? "已经绑定了该邮箱！" : "O email ja exist!");
                    return;
                }

            }

            // Emptiness is checked after the duplicate scan, so an empty box reaches this return
            // without any request.
            var email = txtEmail.Text.Trim();
            if (string.IsNullOrEmpty(email))
            {
                MessageBox.Show(Class4.isZhongwen ? "请输入邮箱！" : "Por favor, insira o e-mail!");
                return;
            }

            // Field names are the JSON keys the endpoint reads; the company fields come from
            // Class2.
            var requestData = new
            {
                email = email,
                empresa_id = Class2.empresaidx,
                nome_empresa = Class2.nameloja,
                shujuku = Class2.shujuku,
                caixaid = Class2.caixaid
            };
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    var content = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(requestData), Encoding.UTF8, "application/json");
                    var response = await client.PostAsync(apiBaseUrl + "link-by-email", content);

                    // The status code is not checked here; the reply body alone decides, and a
                    // body that fails to parse ends in the catch below.
                    var responseContent = await response.Content.ReadAsStringAsync();


                    var result = Newtonsoft.Json.JsonConvert.DeserializeObject<ApiResponse>(responseContent);

                    if (result.success)
                    {
                        // 【新增】提示成功，并刷新当前已绑定列表
                        MessageBox.Show(Class4.isZhongwen ? "关联成功！" + result.message : "Vínculo criado com sucesso!" + result.message);
                        // The box is cleared before the linked list reloads, and that reload runs
                        // without being awaited.
                        this.txtEmail.Clear();


                        RefreshLinkedAccountants();
                    }
                    else
                    {
                        // 【新增】没有账号提示
                        string mainMsg = Class4.isZhongwen ?
                            "该会计邮箱尚未注册。" + result.message : // 这里是上一条提示
                             "Este e-mail de contador não está registrado." + result.message;

                        // 新增：追加操作引导
                        string subMsg = Class4.isZhongwen ?
                            "\n是否打开网页注册会计账号？" : // 中文提问
                            "\n\nDeseja abrir a página de registro?"; // 葡语提问

                        // Any unsuccessful link is reported as an unregistered e-mail plus the
                        // server message. Choosing Yes opens the registration page in the default
                        // browser.
                        DialogResult dr = MessageBox.Show(
                            mainMsg + subMsg,
                            Class4.isZhongwen ? "提示" : "Aviso",
                            MessageBoxButtons.YesNo, // 改为YesNo
                            MessageBoxIcon.Question   // 改为Question
                        );

                        // 3. 判断用户选择
                        if (dr == DialogResult.Yes)
                        {
                            // 打开浏览器（复用之前的逻辑）
                            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://www.contabil-portal.example/pages/register.aspx") { UseShellExecute = true });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show((Class4.isZhongwen ? "连接错误: " : "Erro de conexão: ") + ex.Message);
            }
        }

        /// <summary>
        /// Uses CurrentCell rather than the event's row index. Cells[0] is read by position, so it
        /// is the e-mail only while Email is the first generated column. The empty new-row at the
        /// bottom gives null, which clears txtEmail.
        /// </summary>
        private void dgvAccountants_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dgvAccountants.CurrentCell == null)
                return;
            int rowIndex = this.dgvAccountants.CurrentCell.RowIndex;
            string email = this.dgvAccountants.Rows[rowIndex].Cells[0].Value?.ToString();
            this.txtEmail.Text = email;
        }

        /// <summary>
        /// Unlinks the selected row of dgvCurrentAccountants after a Yes/No confirmation; choosing
        /// No sends nothing.
        /// </summary>
        private async void btndelete_Click(object sender, EventArgs e)
        {
            if (this.dgvCurrentAccountants.CurrentCell == null)
                return;
                int rowIndex = this.dgvCurrentAccountants.CurrentCell.RowIndex;
            // The Email column exists by name because the grid is bound to LinkedAccountantInfo
            // rows.
            string emails= this.dgvCurrentAccountants.Rows[rowIndex].Cells["Email"].Value.ToString();
            // 弹出确认窗口
            DialogResult confirm = MessageBox.Show(Class4.isZhongwen ? "确定要解除该会计的绑定吗？"+ emails : "Tem certeza que deseja desvincular este contador?" + emails, "Confirmar", MessageBoxButtons.YesNo);
            if (confirm == DialogResult.Yes)
            {
                // 1. 初始化HttpClient
                try
                {
                    using (HttpClient client = new HttpClient())
                    {
                        // 2. 构造请求参数（和后端接口参数对应）
                        var request = new
                        {
                            email = emails,
                            shujuku = Class2.shujuku, // 从类2获取数据库名
                            empresa_id = Class2.empresaid() // 从类2获取公司ID
                        };

                        // 3. 转换为JSON内容
                        var content = new StringContent(
                            JsonConvert.SerializeObject(request),
                            Encoding.UTF8,
                            "application/json"
                        );

                        // 4. 发送POST请求到解绑接口
                        var response = await client.PostAsync(apiBaseUrl + "unbind", content);

                        // Only a success status triggers the reload and the message.
                        // RefreshLinkedAccountants returns at its first await, so the confirmation
                        // box can appear while the reload is still running.
                        if (response.IsSuccessStatusCode)
                        {
                       
                            // 5. 核心：解绑成功后刷新列表！
                            RefreshLinkedAccountants(); // 重新加载已绑定会计
                     
                            // 提示解绑成功
                            MessageBox.Show(Class4.isZhongwen ? "已解除" : "Desvinculado");
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show((Class4.isZhongwen ? "连接错误: " : "Erro de conexão: ") + ex.Message);
                }
            }
        }

        /// <summary>
        /// Asks get-current-accountant about this company. On success the title shows the
        /// accountant's name and e-mail and txtEmail is filled; otherwise the server message
        /// becomes the title. Either way the title is also shown in a message box.
        /// </summary>
        private async void CheckLinkedAccountant()
        {
          
            // 构造请求
            var request = new
            {
                shujuku = Class2.shujuku,
                empresa_id = Class2.empresaidx
            };

            using (var client = new HttpClient())
            {
                var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
                var response = await client.PostAsync(apiBaseUrl + "get-current-accountant", content);

                if (response.IsSuccessStatusCode)
                {
                    // Reading the parsed JSON through dynamic lets the code reach success, message
                    // and data fields by key at run time.
                    var result = JsonConvert.DeserializeObject<dynamic>(await response.Content.ReadAsStringAsync());
                    if (result.success == true)
                    {
                       
                        this.Text = (Class4.isZhongwen
                         ? "已绑定 会计：" + result.data.Nome + " Email:" + result.data.Email
                         : "Vinculado contador:" + result.data.Nome + " Email:" + result.data.Email);
                        this.txtEmail.Text = result.data.Email; // 自动填充当前绑定的会计邮箱

                        MessageBox.Show(this.Text);


                    }
                    else
                    {
                        this.Text = result.message;
                        this.txtEmail.Text = "";
                        MessageBox.Show(this.Text );

                    }
                }
            }
        }

        /// <summary>
        /// Reloads dgvCurrentAccountants from get-linked-accountants; it is called on load and
        /// after a successful link or unlink.
        /// </summary>
        private async void RefreshLinkedAccountants()
        {
            // 1. 构造请求参数
            var request = new
            {
                shujuku = Class2.shujuku,
                empresa_id = Class2.empresaidx
            };

            // 2. 调用后端接口查询已绑定的会计
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
                    var response = await client.PostAsync(apiBaseUrl + "get-linked-accountants", content);

                    if (response.IsSuccessStatusCode)
                    {
                        // Here data must be a JSON array; it is converted to LinkedAccountantInfo
                        // rows, and the grid then generates its columns from those properties.
                        var result = JsonConvert.DeserializeObject<dynamic>(await response.Content.ReadAsStringAsync());
                        if (result.success == true)
                        {
                            // 3. 把数据绑定到当前绑定的 DataGridView
                            dgvCurrentAccountants.DataSource = result.data.ToObject<List<LinkedAccountantInfo>>();

                            // 列名中文映射
                            dgvCurrentAccountants.AutoResizeColumns(); // 自动调整列宽
                            // Only the Chinese mode renames headers; otherwise property names such
                            // as DataConfirmacao stay as the headers.
                            if (Class4.isZhongwen)
                            {
                                dgvCurrentAccountants.Columns["Nome"].HeaderText = "姓名";
                                dgvCurrentAccountants.Columns["Email"].HeaderText = "邮箱";
                                dgvCurrentAccountants.Columns["DataConfirmacao"].HeaderText = "绑定时间";
                            }


                        }
                        else
                        {
                            // 如果查询失败（比如没绑定会计），清空表格
                            dgvCurrentAccountants.DataSource = null;
                            // When success is false the grid is cleared and the server message
                            // shown, while a non-success status changes nothing.
                            string msg = result.message; // 从后端获取提示信息
                            MessageBox.Show(msg);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show((Class4.isZhongwen ? "加载失败: " : "Erro ao carregar: ") + ex.Message);
            }
        }

        /// <summary>
        /// Opens an EmailSend form pre-filled with txtEmail as recipient, a Portuguese subject and
        /// an HTML invitation body with Class2.nameloja inserted as the company name.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // 创建窗体实例
            EmailSend emailForm = new EmailSend();

            // 给窗体的文本框赋值（把会计邮箱送过去）
            emailForm.textBox1.Text = this.txtEmail.Text.Trim();
            emailForm.fromcontador = true;
            emailForm.txtSubject.Text = "Notificação de Registo de Contabilista PELMEMEX";
            emailForm.txtBody.Text = @"
<p>Caro(a) Contabilista,</p>

<p>
A empresa <strong>" + Class2.nameloja + @"</strong> vem por este meio convidá-lo(a) cordialmente
a efetuar, com a maior brevidade possível, o seu registo como contabilista
no website
<a href='https://www.contabil-portal.example'>www.contabil-portal.example</a>,
de forma a dar início e dar continuidade aos trabalhos contabilísticos da nossa empresa.
</p>

<p>
Informamos que a PELMEMEX já disponibilizou a página exclusiva para contabilistas na plataforma,
desenvolvida especialmente para facilitar e otimizar o seu trabalho diário,
permitindo uma gestão mais simples, eficiente e organizada das informações fiscais e contabilísticas.
</p>

<p>
A PELMEMEX é uma plataforma moderna e fiável, criada para apoiar contabilistas e empresas,
oferecendo ferramentas práticas que contribuem para maior produtividade e melhor acompanhamento contabilístico.
</p>

<p>
Agradecemos desde já a sua colaboração e ficamos ao dispor para qualquer esclarecimento adicional.
</p>

<p>
Com os melhores cumprimentos,<br/>
<strong>PELMEMEX Sistema de Caixa</strong><br/>
Tel: 00000-000 00 00<br/>
Rua Exemplo, Cidade<br/>
<a href='https://www.contabil-portal.example'>www.contabil-portal.example</a>
</p>
";

            // 显示邮件窗体
            emailForm.Show();
            // Show does not block, so this handler returns at once and the mail window stays open
            // beside this form.
            emailForm.BringToFront();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Opens the same registration page as the Yes choice after an unsuccessful link;
            // UseShellExecute lets the shell pick the default browser.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://www.contabil-portal.example/pages/register.aspx") { UseShellExecute = true });
        }

        /// <summary>
        /// Designer disposal pattern: components is disposed only on an explicit Dispose, not from
        /// finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and labels the controls and wires the event handlers. SuspendLayout and
        /// BeginInit defer layout and grid initialization until all properties are set, and
        /// ResumeLayout and EndInit then apply them at once.
        /// </summary>
        private void InitializeComponent()
        {
            this.Panel1 = new System.Windows.Forms.Panel();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.lblEmailTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.dgvAccountants = new System.Windows.Forms.DataGridView();
            this.btndelete = new System.Windows.Forms.Button();
            this.dgvCurrentAccountants = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.txtitem = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.Panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccountants)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrentAccountants)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.button2);
            this.Panel1.Controls.Add(this.label1);
            this.Panel1.Controls.Add(this.dgvCurrentAccountants);
            this.Panel1.Controls.Add(this.btndelete);
            this.Panel1.Controls.Add(this.txtEmail);
            this.Panel1.Controls.Add(this.btnConfirm);
            this.Panel1.Controls.Add(this.lblEmailTitle);
            this.Panel1.Location = new System.Drawing.Point(12, 24);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(431, 439);
            this.Panel1.TabIndex = 0;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(14, 338);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(220, 22);
            this.txtEmail.TabIndex = 2;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(53, 379);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(155, 36);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "btnConfirm";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click_1);
            // 
            // lblEmailTitle
            // 
            this.lblEmailTitle.AutoSize = true;
            this.lblEmailTitle.Location = new System.Drawing.Point(11, 310);
            this.lblEmailTitle.Name = "lblEmailTitle";
            this.lblEmailTitle.Size = new System.Drawing.Size(45, 14);
            this.lblEmailTitle.TabIndex = 0;
            this.lblEmailTitle.Text = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtitem);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.dgvAccountants);
            this.groupBox1.Location = new System.Drawing.Point(467, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(425, 439);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(319, 38);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(89, 35);
            this.button1.TabIndex = 1;
            this.button1.Text = "load";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dgvAccountants
            // 
            this.dgvAccountants.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAccountants.Location = new System.Drawing.Point(25, 102);
            this.dgvAccountants.Name = "dgvAccountants";
            this.dgvAccountants.RowTemplate.Height = 23;
            this.dgvAccountants.Size = new System.Drawing.Size(383, 331);
            this.dgvAccountants.TabIndex = 0;
            this.dgvAccountants.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAccountants_CellClick);
            // 
            // btndelete
            // 
            this.btndelete.Location = new System.Drawing.Point(260, 251);
            this.btndelete.Name = "btndelete";
            this.btndelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btndelete.Size = new System.Drawing.Size(155, 37);
            this.btndelete.TabIndex = 3;
            this.btndelete.Text = "delete";
            this.btndelete.UseVisualStyleBackColor = true;
            this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
            // 
            // dgvCurrentAccountants
            // 
            this.dgvCurrentAccountants.AllowUserToAddRows = false;
            this.dgvCurrentAccountants.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCurrentAccountants.Location = new System.Drawing.Point(14, 54);
            this.dgvCurrentAccountants.Name = "dgvCurrentAccountants";
            this.dgvCurrentAccountants.RowTemplate.Height = 23;
            this.dgvCurrentAccountants.Size = new System.Drawing.Size(401, 180);
            this.dgvCurrentAccountants.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "label1";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(260, 338);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(155, 22);
            this.button2.TabIndex = 6;
            this.button2.Text = "send email";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // txtitem
            // 
            this.txtitem.Location = new System.Drawing.Point(51, 45);
            this.txtitem.Name = "txtitem";
            this.txtitem.Size = new System.Drawing.Size(230, 22);
            this.txtitem.TabIndex = 2;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(26, 497);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(417, 29);
            this.button3.TabIndex = 2;
            this.button3.Text = "Open Pages De Contabilidade";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // FormAccountantLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 556);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Panel1);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FormAccountantLink";
            this.Text = "FormAccountantLink";
            this.Load += new System.EventHandler(this.FormAccountantLink_Load_1);
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccountants)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrentAccountants)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
