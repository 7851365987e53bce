/*
 * Validates the settings and exits with 1 after printing a hint if they fail; otherwise it sets up
 * the core, runs the batch export and returns 0.
 */
using System;

namespace ElectronicInvoice
{
    /// <summary>Starts the headless batch export.</summary>
    public static class Program
    {
        public static int Main()
        {
            if (!EIApp.ValidateSettings())
            {
                Console.Error.WriteLine("Set StoreId, CashRegister, CompanyId and EIConnectionString.");
                return 1;
            }

            EIApp.InitBbcCore();
            ElectronicInvoiceBatchExport.Export();
            return 0;
        }
    }
}
