// Stand-in for the older Excel reader API (namespace Excel) that Program.cs calls, which is not
// served. Only the members Program calls are written; ExcelDataReader 3.6.0 reads the workbook.
using System.Data;
using System.IO;
using System.Text;

namespace Excel
{
    public interface IExcelDataReader
    {
        bool IsFirstRowAsColumnNames { get; set; }
        DataSet AsDataSet();
        bool Read();
        void Close();
    }

    public static class ExcelReaderFactory
    {
        public static IExcelDataReader CreateOpenXmlReader(Stream fileStream)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            return new OpenXmlReader(ExcelDataReader.ExcelReaderFactory.CreateOpenXmlReader(fileStream));
        }

        class OpenXmlReader : IExcelDataReader
        {
            readonly ExcelDataReader.IExcelDataReader reader;

            public OpenXmlReader(ExcelDataReader.IExcelDataReader reader)
            {
                this.reader = reader;
            }

            public bool IsFirstRowAsColumnNames { get; set; }

            /// <summary>
            /// One table per sheet, named after it. With IsFirstRowAsColumnNames the first row
            /// gives the column names, otherwise they are Column1, Column2 and so on.
            /// </summary>
            public DataSet AsDataSet()
            {
                DataSet dataSet = new DataSet();
                do
                {
                    DataTable table = dataSet.Tables.Add(reader.Name);
                    for (int i = 0; i < reader.FieldCount; i++)
                        table.Columns.Add();
                    bool firstRow = true;
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        for (int i = 0; i < values.Length; i++)
                            values[i] = reader.GetValue(i);
                        if (firstRow && IsFirstRowAsColumnNames)
                        {
                            for (int i = 0; i < values.Length; i++)
                                if (values[i] != null)
                                    table.Columns[i].ColumnName = values[i].ToString();
                        }
                        else
                            table.Rows.Add(values);
                        firstRow = false;
                    }
                } while (reader.NextResult());
                return dataSet;
            }

            public bool Read()
            {
                return reader.Read();
            }

            public void Close()
            {
                reader.Close();
            }
        }
    }
}
