/*
 * Sums a signed purchase total per client identifier from the grid rows and rebuilds the chart as
 * a bar chart of the ten largest net sums. Rows whose code column is 1, 2 or 3 add their total,
 * and every other code subtracts it, including a missing one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


namespace IxneMex
{
    internal class ChartHelper
    {
        public static void DrawClientPurchaseChart(DataGridView grid, Chart chart, string nifColumn, string totalColumn, string xcodeColumn, string chartTitle = "Total de Compras por Cliente:Top10")
        {
            Dictionary<string, decimal> clientTotals = new Dictionary<string, decimal>();

            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow) continue;

                string nif = row.Cells[nifColumn].Value?.ToString();
                string totalStr = row.Cells[totalColumn].Value?.ToString();
                var xcodeValue = row.Cells[xcodeColumn].Value;


                if (string.IsNullOrWhiteSpace(nif)) continue;

                string xcode = xcodeValue != null ? xcodeValue.ToString().Trim() : null;
                bool isPositive = xcode == "1" || xcode == "2" || xcode == "3";

                // Rows whose total does not parse as a decimal are skipped, so they neither add
                // nor subtract.
                if (decimal.TryParse(totalStr, out decimal totalValue) && !string.IsNullOrEmpty(nif))
                {
                    // Example: a total of 100 with code 1 and a total of 30 with code 4 for the
                    // same client net to 70.
                    if (!isPositive) totalValue = -totalValue;

                    if (clientTotals.ContainsKey(nif))
                        clientTotals[nif] += totalValue;
                    else
                        clientTotals[nif] = totalValue;
                }
            }

            // A client with a negative net can still appear when fewer than ten clients have
            // larger sums.
            var topClients = clientTotals
                .OrderByDescending(kv => kv.Value)
                .Take(10)
                .ToList();
           

            // Clearing series, areas and titles first lets the method be called again on the same
            // chart without stacking old content.
            chart.Series.Clear();
            chart.ChartAreas.Clear();
            chart.Titles.Clear();

            var chartArea = new ChartArea("MainArea");
            chart.ChartAreas.Add(chartArea);

            chart.Titles.Add(chartTitle);

            // Gráfico de barras (horizontal)
            chartArea.AxisX.Interval = 1;
            chartArea.AxisX.LabelStyle.Angle = -45; // inclina os rótulos

            chartArea.AxisX.LabelStyle.IsStaggered = false; // evita quebra em linhas

            var series = new Series("Clientes")
            {
                ChartType = SeriesChartType.Bar,
                IsValueShownAsLabel = true
            };

            foreach (var client in topClients)
            {
                // A 25-character identifier is cut to its first 20 characters, and one of 20 or
                // fewer is kept as is.
                string labelLimited = client.Key.Length >= 20 ? client.Key.Substring(0, 20) : client.Key;
                series.Points.AddXY(labelLimited, client.Value);
            }

            chart.Series.Add(series);
        }
    }
}
