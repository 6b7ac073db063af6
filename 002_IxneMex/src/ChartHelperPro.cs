/*
 * Totals item quantities over the grid rows marked as not returned and draws the ten largest
 * totals as a column chart. When a second grid is supplied, it is filled with the same ten items,
 * their quantities and a picture per item read from a pic folder under the application's base
 * directory. The chart is rebuilt from scratch on each call, and the result grid is only touched
 * when it is non-null. A missing or unreadable picture leaves an empty image cell and does not
 * stop the fill.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data;


namespace IxneMex
{
    internal class ChartHelperPro
    {
        public static void DrawProductQuantityChartWithReturnCheck(
            DataGridView grid,
            Chart chart,
            string itemColumn,
            string quantityColumn,
            string returnColumn,
            string chartTitle = "Resumo por Produto (Somente Não Retornados)-top10",
            DataGridView resultGrid = null)
        {
            Dictionary<string, decimal> productSums = new Dictionary<string, decimal>();

            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow) continue;

                object itemVal = row.Cells[itemColumn].Value;
                object qtyVal = row.Cells[quantityColumn].Value;
                object returnVal = row.Cells[returnColumn].Value;

                // A row missing any of the three values is skipped, but a column name that is not
                // in the grid throws.
                if (itemVal == null || qtyVal == null || returnVal == null) continue;

                string item = itemVal.ToString().Trim();
                string retorno = returnVal.ToString().Trim().ToUpper();

                // The value is trimmed and upper-cased before the comparison, so " no " and "No"
                // qualify, while "N" or an empty value do not.
                if (retorno != "NO") continue; // Só produtos não retornados

                // Quantities that fail to parse are ignored. Keys are the trimmed item text, so
                // "A1 " and "A1" add into the same total.
                if (decimal.TryParse(qtyVal.ToString(), out decimal qty))
                {
                    if (productSums.ContainsKey(item))
                        productSums[item] += qty;
                    else
                        productSums[item] = qty;
                }
            }

            // Top 10 produtos
            var topProducts = productSums
                .OrderByDescending(kv => kv.Value)
                .Take(10)
                .ToList();

            // Configura o gráfico
            chart.Series.Clear();
            chart.ChartAreas.Clear();
            chart.Titles.Clear();

            var chartArea = new ChartArea("MainArea");
            chart.ChartAreas.Add(chartArea);
            chart.Titles.Add(chartTitle);

            chartArea.AxisX.Interval = 1;
            chartArea.AxisX.LabelStyle.Angle = -45;
            chartArea.AxisX.LabelStyle.IsStaggered = false;

            var series = new Series("Produtos")
            {
                ChartType = SeriesChartType.Column,
                IsValueShownAsLabel = true
            };

            foreach (var p in topProducts)
            {
                series.Points.AddXY(p.Key, p.Value);
            }

            chart.Series.Add(series);
            // CARREGAR TOP 10 PARA O resultGrid com imagem sob produto
            if (resultGrid != null)
            {
                var resultData = new DataTable();
                resultData.Columns.Add("Produto");
                resultData.Columns.Add("Quantidade", typeof(decimal));
                resultData.Columns.Add("Imagem", typeof(Image));

                foreach (var p in topProducts)
                {
                    string item = p.Key;
                    decimal qty = p.Value;

                    // Caminho da imagem
                    string picPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pic", item.Trim() + ".jpg");

                    Image img = null;

                    if (File.Exists(picPath))
                    {
                        try
                        {
                            using (FileStream fs = new FileStream(picPath, FileMode.Open, FileAccess.Read))
                            using (Image loaded = Image.FromStream(fs))
                            {
                                // Copying into a new Bitmap detaches the picture from the stream.
                                // The file can then be closed while the grid keeps showing the
                                // copy.
                                img = new Bitmap(loaded);
                            }
                        }
                        catch
                        {
                            // Any load error, such as a corrupt file, leaves that row without a
                            // picture instead of aborting the loop.
                            img = null;
                        }
                    }

                    resultData.Rows.Add(p.Key, p.Value, img);
                }

                resultGrid.DataSource = resultData;

                // The columns are addressed by position, in the order Produto, Quantidade, Imagem
                // in which they were added above.
                resultGrid.Columns[0].Width = 200;
                resultGrid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                resultGrid.Columns[1].DefaultCellStyle.Format = "N2";
                // Ajusta a coluna de imagem
                var imgCol = (DataGridViewImageColumn)resultGrid.Columns["Imagem"];
                // The cast assumes the grid generated an image column for the Image-typed Imagem
                // column. Zoom scales each picture to fit the cell while keeping its aspect ratio.
                imgCol.ImageLayout = DataGridViewImageCellLayout.Zoom;
                imgCol.Width = 100;

                resultGrid.Visible = true;
            }
        }
    }
}
