/*
 * Exposes DataAdapter's protected Fill so an open IDataReader's rows can load into a DataTable.
 */
namespace PublicRelations
{
    using System.Data;
    using System.Data.Common;

    class DataReaderAdapter : DataAdapter
    {
        public int FillFromReader(DataTable dataTable, IDataReader dataReader)
        {
            return base.Fill(dataTable, dataReader);
        }
    }
}
