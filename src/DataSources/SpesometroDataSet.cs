using System.Data;

namespace ElectronicInvoice.DataSources
{
    /// <summary>The loaded invoices, in one table.</summary>
    public class SpesometroDataSet : DataSet
    {
    }
}
