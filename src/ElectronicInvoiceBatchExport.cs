using System;
using ElectronicInvoice.DataSources;

namespace ElectronicInvoice
{
    /// <summary>
    /// Provides headless batch export of electronic invoices.
    /// </summary>
    public static class ElectronicInvoiceBatchExport
    {
        /// <summary>
        /// Loads the data for the last 90 days and exports it to the disk path
        /// configured as EIApp.BatchExportPath.
        /// </summary>
        public static void Export()
        {
            try
            {
                // Only the connection string is pushed here; the other core defaults stay as they
                // were.
                BbcCore.Defaults.ConnectionString = EIApp.ConnectionString;

                BbcCore.LogHandling.LogMessageToDisk(
                    $"Starting batch export for CompanyId={EIApp.CompanyId}, StoreId={EIApp.StoreId}, " +
                    $"Path={EIApp.BatchExportPath}", "EInvoice");

                var invoices = new SpesometroDataSet();
                var invoiceData = new ElectronicInvoiceData();
                // Covers the 90 days up to now; each bound reads the clock separately.
                invoiceData.LoadData(ref invoices, DateTime.Now.AddDays(-90), DateTime.Now, 'N');
                invoiceData.ExportAllDataToDisc(EIApp.BatchExportPath);

                BbcCore.LogHandling.LogMessageToDisk("Finished batch export", "EInvoice");
            }
            catch (Exception exception)
            {
                // Errors are logged and rethrown.
                BbcCore.LogHandling.LogMessageToDisk(exception.ToString(), "EInvoice");
                throw;
            }
        }
    }
}
