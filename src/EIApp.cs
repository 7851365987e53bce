/*
 * Holds process-wide store, register, company, connection string and export path values, each
 * returning an explicitly set value or else the application settings. ValidateSettings checks the
 * resolved values, and InitBbcCore copies them into BbcCore Defaults, so overrides must be
 * assigned before that call.
 */
using System.Windows.Forms;
using BbcCore;
using BbcCore.Receipts;

namespace ElectronicInvoice
{
    public static class EIApp
    {
        private static string connectionString;
        private static int storeId;
        private static int cashRegister;
        private static int companyId;
        private static string batchExportPath;

        #region Properties

        public static int StoreId
        {
            // Zero means unset, so assigning 0 restores the configured value; with storeId 0 and a
            // setting of 5, StoreId returns 5.
            get { return storeId == 0 ? Properties.Settings.Default.StoreId : storeId; }
            set { storeId = value; }
        }

        public static int CashRegister
        {
            get { return cashRegister == 0 ? Properties.Settings.Default.CashRegister : cashRegister; }
            set { cashRegister = value; }
        }

        public static int CompanyId
        {
            get { return companyId == 0 ? Properties.Settings.Default.CompanyId : companyId; }
            set { companyId = value; }
        }

        public static string ConnectionString
        {
            // Only null falls back, so an explicitly set empty string is returned as is and then
            // fails ValidateSettings.
            get { return connectionString == null ? Properties.Settings.Default.EIConnectionString : connectionString; }
            set { connectionString = value; }
        }

        public static string BatchExportPath
        {
            get { return batchExportPath == null ? Properties.Settings.Default.BatchExportPath : batchExportPath; }
            set { batchExportPath = value; }
        }

        public static bool ValidateSettings()
        {
            // BatchExportPath is not part of this check.
            return !(StoreId == 0 || CashRegister == 0 || CompanyId == 0 || string.IsNullOrEmpty(ConnectionString));
        }

        #endregion

        #region Methods

        public static void InitBbcCore()
        {
            // NOTE: Set defaults here
            Defaults.StoreId = StoreId;
            Defaults.CashRegister = CashRegister;
            Defaults.CompanyId = CompanyId;
            Defaults.ConnectionString = ConnectionString;
        }

        #endregion
    }
}
