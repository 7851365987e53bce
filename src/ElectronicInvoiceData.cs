/*
 * Reads one company and store's invoices in a date range with a given sent flag from PostgreSQL
 * into the caller's data set, keeps that set, and later writes it to disk as XML;
 * ExportAllDataToDisc writes only what the last LoadData kept, so it must run afterwards.
 */
using System;
using System.IO;
using ElectronicInvoice.DataSources;
using Npgsql;

namespace ElectronicInvoice
{
    /// <summary>Loads the invoices to export and writes them to disk.</summary>
    public class ElectronicInvoiceData
    {
        private SpesometroDataSet data;

        public void LoadData(ref SpesometroDataSet dataSet, DateTime from, DateTime to, char sent)
        {
            using (var connection = new NpgsqlConnection(BbcCore.Defaults.ConnectionString))
            {
                // BETWEEN includes both bounds, and sent is matched as a one-character string such
                // as 'N' or 'S'.
                var command = new NpgsqlCommand("SELECT * FROM invoices WHERE company_id = @c AND store_id = @s " +
                    "AND invoice_date BETWEEN @from AND @to AND sent = @sent", connection);
                command.Parameters.AddWithValue("c", BbcCore.Defaults.CompanyId);
                command.Parameters.AddWithValue("s", BbcCore.Defaults.StoreId);
                command.Parameters.AddWithValue("from", from);
                command.Parameters.AddWithValue("to", to);
                command.Parameters.AddWithValue("sent", sent.ToString());
                new NpgsqlDataAdapter(command).Fill(dataSet, "invoices");
            }

            data = dataSet;
        }

        public void ExportAllDataToDisc(string path)
        {
            // Creates any missing folders and does nothing if they exist, so a repeated export
            // overwrites invoices.xml.
            Directory.CreateDirectory(path);
            data.WriteXml(Path.Combine(path, "invoices.xml"));
        }
    }
}
