/*
 * Checks EIApp's setting overrides and an end-to-end export against a live PostgreSQL database;
 * the export test inserts rows for a random store, points EIApp at it and a fresh temporary
 * folder, runs the export and reads the written XML back.
 */
using System;
using System.Data;
using System.IO;
using Npgsql;
using Xunit;

namespace ElectronicInvoice.Tests
{
    /// <summary>Tests the settings and the batch export.</summary>
    public class EIAppTests
    {
        [Fact]
        public void AssignedSettingWinsAndUnsetFallsBack()
        {
            EIApp.StoreId = 7;
            Assert.Equal(7, EIApp.StoreId);
            // Zero counts as unset, so the value falls back to the saved setting.
            EIApp.StoreId = 0;
            Assert.Equal(Properties.Settings.Default.StoreId, EIApp.StoreId);
            // An empty connection string must fail validation, while null must pass.
            EIApp.ConnectionString = "";
            Assert.False(EIApp.ValidateSettings());
            EIApp.ConnectionString = null;
            Assert.True(EIApp.ValidateSettings());
        }

        [Fact]
        public void ExportWritesUnsentInvoicesOfTheStoreFromTheLast90Days()
        {
            int store = new Random().Next(1000, 1000000);
            using (var connection = new NpgsqlConnection(EIApp.ConnectionString))
            {
                connection.Open();
                // Of the four rows only 'new' should be exported: 'old' is 91 days back, 'other'
                // belongs to the next store, and 'sent' has flag S.
                var command = new NpgsqlCommand("INSERT INTO invoices (company_id, store_id, number, invoice_date, sent) VALUES " +
                    "(9, @s, 'new', now(), 'N'), (9, @s, 'old', now() - interval '91 days', 'N'), " +
                    "(9, @s + 1, 'other', now(), 'N'), (9, @s, 'sent', now(), 'S')", connection);
                command.Parameters.AddWithValue("s", store);
                command.ExecuteNonQuery();
            }

            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            EIApp.CompanyId = 9;
            EIApp.StoreId = store;
            EIApp.BatchExportPath = path;
            EIApp.InitBbcCore();
            ElectronicInvoiceBatchExport.Export();

            var exported = new DataSet();
            exported.ReadXml(Path.Combine(path, "invoices.xml"));
            Assert.Equal(1, exported.Tables[0].Rows.Count);
            Assert.Equal("new", exported.Tables[0].Rows[0]["number"]);
            // An empty export path must make Export throw.
            EIApp.BatchExportPath = "";
            Assert.ThrowsAny<Exception>(ElectronicInvoiceBatchExport.Export);
        }
    }
}
