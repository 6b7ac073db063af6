/*
 * Shows a list of shops (LOJAS) in a grid and returns the one the user picks. On load, the grid is
 * passed to c7.getFendianlistaDULI, and then the row whose hidden id matches Class2.fendianid is
 * preselected. Clicking a data row stores that row's id, name, LED and SERIE, then closes the
 * form. When isfrommapaE is set, closing copies those values into the open MapaIvaE form and
 * refreshes it with showdata.
 */
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using IxneMex.models;
using RestSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxneMex
{
    public class fendianIDget : Form
    {
        /// <summary>
        /// Filled by getselectrow or by a row click, then read in FormClosed; each stays null if no
        /// row matched and none was clicked.
        /// </summary>
        public string selectedFendianid;
        public string selectfendianname;
        public string sLed;
        public string sSerie;
        private DataGridView dataGridView3;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private Label label1;
        Class7 c7 = new Class7();
        /// <summary>
        /// Set by the caller before showing the form; only this flag is checked on close.
        /// </summary>
        public bool isfrommapaE = false;
        public bool isfromEmisso = false;
        private IContainer components = null;
        public fendianIDget()
        {
            InitializeComponent();
        }

        private void fendianIDget_Load(object sender, EventArgs e)
        {
            c7.getFendianlistaDULI(dataGridView3);
            // Must run after the grid is filled, because it searches the grid's rows.
            getselectrow();

            if (Class4.isZhongwen)
            {
                label1.Text = "商店列表";
            }
        }
        /// <summary>
        /// Cell indexes follow the column order set in InitializeComponent: 0 name, 1 hidden id, 3
        /// LED, 4 SERIE; column 2 is never read. Stops at the first row whose id matches.
        /// </summary>
        private void getselectrow()
        {
            int kk = dataGridView3.Rows.Count;
            for (int k = 0; k < kk; k++)
            {
                string showfendianid = dataGridView3.Rows[k].Cells[1].Value.ToString();

                if (showfendianid == Class2.fendianid)
                {
                    dataGridView3.CurrentCell = dataGridView3.Rows[k].Cells[0];
                    selectedFendianid = showfendianid;
                    selectfendianname = dataGridView3.Rows[k].Cells[0].Value.ToString();
                    sLed = dataGridView3.Rows[k].Cells[3].Value.ToString();
                    sSerie = dataGridView3.Rows[k].Cells[4].Value.ToString();
                    return;
                }
            }
        }
        private void dataGridView3_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridView3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report RowIndex -1 and must not change the selection.
            if (e.RowIndex < 0)
            {
                return;
            }
            int rowid = dataGridView3.CurrentCell.RowIndex;
            selectedFendianid = dataGridView3.Rows[rowid].Cells[1].Value.ToString();
            selectfendianname = dataGridView3.Rows[rowid].Cells[0].Value.ToString();
            sLed = dataGridView3.Rows[rowid].Cells[3].Value.ToString();
            sSerie = dataGridView3.Rows[rowid].Cells[4].Value.ToString();

            // Closing fires fendianIDget_FormClosed, which hands the stored values over.
            Close();
        }

        private void fendianIDget_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing without a click still sends the preselected row's values. MapaIvaE is found
            // by its form name among the open forms.
            if (isfrommapaE)
            {
                MapaIvaE mapaIvaE = (MapaIvaE)Application.OpenForms["MapaIvaE"];
               
                mapaIvaE.selectedFendianid = selectedFendianid;
                mapaIvaE.Text = selectfendianname;
                mapaIvaE.selectedLED = sLed;
                mapaIvaE.selectedSerie = sSerie;
                mapaIvaE.selectedfendianname = selectfendianname;

                mapaIvaE.showdata();
                mapaIvaE.Show();
                mapaIvaE.BringToFront();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column order here fixes the cell indexes used above.
        /// </summary>
        private void InitializeComponent()
        {
            dataGridView3 = new DataGridView();
            Column6 = new DataGridViewTextBoxColumn();
            Column7 = new DataGridViewTextBoxColumn();
            Column16 = new DataGridViewTextBoxColumn();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            label1 = new Label();
            ((ISupportInitialize)dataGridView3).BeginInit();
            SuspendLayout();
            // 
            // dataGridView3
            // 
            dataGridView3.AllowUserToAddRows = false;
            dataGridView3.BackgroundColor = Color.WhiteSmoke;
            dataGridView3.BorderStyle = BorderStyle.None;
            dataGridView3.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
            dataGridView3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView3.Columns.AddRange(new DataGridViewColumn[] { Column6, Column7, Column16, Column1, Column2 });
            dataGridView3.Location = new Point(35, 43);
            dataGridView3.Name = "dataGridView3";
            dataGridView3.RowHeadersVisible = false;
            dataGridView3.RowTemplate.Height = 23;
            dataGridView3.Size = new Size(666, 372);
            dataGridView3.TabIndex = 10;
            dataGridView3.CellClick += new DataGridViewCellEventHandler(dataGridView3_CellClick);
            dataGridView3.CellContentClick += new DataGridViewCellEventHandler(dataGridView3_CellContentClick);
            // 
            // Column6
            // 
            Column6.HeaderText = "LOJA";
            Column6.Name = "Column6";
            Column6.ReadOnly = true;
            Column6.Width = 450;
            // 
            // Column7
            // 
            Column7.HeaderText = "LOJA ID";
            Column7.Name = "Column7";
            Column7.Visible = false;
            // 
            // Column16
            // 
            Column16.HeaderText = "isjiageDuli";
            Column16.Name = "Column16";
            Column16.Visible = false;
            // 
            // Column1
            // 
            Column1.HeaderText = "LED";
            Column1.Name = "Column1";
            // 
            // Column2
            // 
            Column2.HeaderText = "SERIE";
            Column2.Name = "Column2";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Verdana", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(32, 23);
            label1.Name = "label1";
            label1.Size = new Size(58, 17);
            label1.TabIndex = 11;
            label1.Text = "LOJAS";
            // 
            // fendianIDget
            // 
            AutoScaleDimensions = new SizeF(9F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(746, 467);
            Controls.Add(label1);
            Controls.Add(dataGridView3);
            Font = new Font("Verdana", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Margin = new Padding(4);
            Name = "fendianIDget";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "fendianIDget";
            FormClosed += new FormClosedEventHandler(fendianIDget_FormClosed);
            Load += new EventHandler(fendianIDget_Load);
            ((ISupportInitialize)dataGridView3).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
