/*
 * Reads the field name and a CSV path from the command line and attaches a line graph of that
 * field to a form. It adds each CSV line to a live item list as one item, and the list's change
 * events feed the graph. Then it prints the graph's field and range and shows the form.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Integral.Client.Sources;
using Integral.TD.Client;

namespace TDLineGraphExample
{
    /// <summary>
    /// Shows a TDLineGraph fed one item at a time from a CSV file of timestamp,value lines.
    /// Usage: TDLineGraphExample.exe field file.csv
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Windows Forms requires a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            string field = args[0];
            TDLineGraph graph = new TDLineGraph(field);
            graph.Dock = DockStyle.Fill;
            Form form = new Form();
            form.Text = field;
            form.Controls.Add(graph);

            DataTransactionItemCollection list = new DataTransactionItemCollection();
            // Subscribing before the loop means every Add raises an ItemAdded change, so the graph
            // receives the items one at a time rather than as one reset.
            list.ListChanged += (sender, e) => graph.OnListChanged(list, e);
            foreach (string line in File.ReadAllLines(args[1]))
            {
                string[] parts = line.Split(',');
                // Each line must be "time,value". A line without a comma throws when parts[1] is
                // read, and an unparsable time throws here, ending the program before the form
                // opens.
                DateTime time = DateTime.Parse(parts[0], CultureInfo.InvariantCulture);
                list.Add(new DataTransactionItem(time, new Dictionary<string, string> { { field, parts[1] } }));
            }

            // The bounds printed are the ones the graph holds after the last add.
            Console.WriteLine("Field: {0}, Minimum: {1}, Maximum: {2}", graph.Field, graph.Minimum, graph.Maximum);
            Application.Run(form);
        }
    }
}
