// Stand-in for BbcCore, the shared library outside this program: only the members it calls.
using System;
using System.IO;

namespace BbcCore
{
    /// <summary>Values shared with the core.</summary>
    public static class Defaults
    {
        public static int StoreId { get; set; }
        public static int CashRegister { get; set; }
        public static int CompanyId { get; set; }
        public static string ConnectionString { get; set; }
    }

    /// <summary>Writes log lines to disk.</summary>
    public static class LogHandling
    {
        public static void LogMessageToDisk(string message, string category)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, category + ".log"),
                $"{DateTime.Now:s} {message}{Environment.NewLine}");
        }
    }
}

namespace BbcCore.Receipts
{
}
