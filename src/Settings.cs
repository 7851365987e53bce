/*
 * Exposes read-only, application-scoped settings with defaults that apply when the config file
 * gives no value: store, cash register and company ids, a PostgreSQL connection string and the
 * export folder.
 */
using System.Configuration;

namespace ElectronicInvoice.Properties
{
    /// <summary>The saved settings, overridden in ElectronicInvoice.exe.config.</summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = new Settings();

        [ApplicationScopedSetting, DefaultSettingValue("1")]
        public int StoreId { get { return (int)this["StoreId"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("1")]
        public int CashRegister { get { return (int)this["CashRegister"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("1")]
        public int CompanyId { get { return (int)this["CompanyId"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("Host=localhost;Username=postgres;Password=postgres;Database=einvoice")]
        public string EIConnectionString { get { return (string)this["EIConnectionString"]; } }

        /// <summary>
        /// This default is relative, so the folder resolves against the process's current
        /// directory.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("Export")]
        public string BatchExportPath { get { return (string)this["BatchExportPath"]; } }
    }
}
