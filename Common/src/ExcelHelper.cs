/*
 * Moves tabular data between .xls files and the UI through NPOI's HSSF workbook. ExcelToDataTable
 * reads the first sheet into a DataTable of strings. Its column count is the widest row and its
 * column names come from the first row. CellText turns each cell into that text.
 * DataGridViewToExcel asks the user for a target file, writes the grid's visible non-checkbox
 * columns as text cells and advances a progress bar row by row.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Common
{
    /// <summary>
    /// Excel（.xls）导入导出
    /// </summary>
    public class ExcelHelper
    {
        /// <summary>
        /// 读取第一个工作表：第一行为列名，以下各行为数据（数字单元格为数值文本，日期为序列数）
        /// </summary>
        public static DataTable ExcelToDataTable(string path)
        {
            DataTable dt = new DataTable();
            using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                ISheet sheet = new HSSFWorkbook(file).GetSheetAt(0);
                IRow header = sheet.GetRow(sheet.FirstRowNum);
                // This first pass finds the widest row because rows can be ragged; LastCellNum is
                // one past the last cell index, so rows ending at cells 2 and 4 give columns = 5.
                int columns = 0;
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row != null && row.LastCellNum > columns)
                        columns = row.LastCellNum;
                }
                for (int c = 0; c < columns; c++)
                {
                    string name = header == null ? "" : CellText(header.GetCell(c));
                    // Empty or repeated header text falls back to "Column" plus the index, so a
                    // second "Name" in column 3 becomes "Column3", since DataTable rejects
                    // duplicate column names.
                    dt.Columns.Add(name.Length == 0 || dt.Columns.Contains(name) ? "Column" + c : name);
                }
                // Data starts below the header row. A missing row (GetRow returns null) becomes an
                // all-empty row rather than being skipped, so row positions match the sheet.
                for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    DataRow dr = dt.NewRow();
                    for (int c = 0; c < columns; c++)
                    {
                        dr[c] = row == null ? "" : CellText(row.GetCell(c));
                    }
                    dt.Rows.Add(dr);
                }
            }
            // 去掉末尾的空行
            while (dt.Rows.Count > 0 && string.Join("", dt.Rows[dt.Rows.Count - 1].ItemArray).Length == 0)
            {
                // Only trailing all-empty rows are dropped; empty rows between data rows stay in
                // the table.
                dt.Rows.RemoveAt(dt.Rows.Count - 1);
            }
            // 行为未改动状态：导入界面逐行 Delete() 已读的行，不能让它们从表中移走
            dt.AcceptChanges();
            return dt;
        }

        private static string CellText(ICell cell)
        {
            if (cell == null)
                return "";
            // A formula cell is read by its cached result type, so the last computed value is used
            // instead of the formula text. Error, blank and any other type give the empty string.
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    // Numeric cells, dates included, come out as double.ToString in the current
                    // culture; for example 3 gives "3" and 2.5 gives "2.5" where the decimal mark
                    // is a point.
                    return cell.NumericCellValue.ToString();
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue.ToString();
                default:
                    return "";
            }
        }

        /// <summary>
        /// 把表格的可见列（列头和各行）导出为 .xls，先让用户选择保存位置，进度条显示导出进度
        /// </summary>
        public static void DataGridViewToExcel(DataGridView grid, ProgressBar progressBar, string title)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "*.xls(*.xls)|*.xls";
            dialog.FileName = title + ".xls";
            dialog.Title = "导出Execl数据";
            // Cancelling the dialog returns before any workbook is built or file written.
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(title);
            IRow header = sheet.CreateRow(0);
            int c = 0;
            foreach (DataGridViewColumn column in grid.Columns)
            {
                // The header and the data rows use the same visibility and checkbox test, so each
                // header stays above its own data column.
                if (column.Visible && !(column is DataGridViewCheckBoxColumn))
                    header.CreateCell(c++).SetCellValue(column.HeaderText);
            }
            progressBar.Visible = true;
            progressBar.Minimum = 0;
            // Maximum counts every grid row, the new-row placeholder included, because Value is
            // incremented once per row; Math.Max keeps it at least 1 for an empty grid.
            progressBar.Maximum = Math.Max(grid.Rows.Count, 1);
            progressBar.Value = 0;
            int r = 1;
            foreach (DataGridViewRow gridRow in grid.Rows)
            {
                if (!gridRow.IsNewRow)
                {
                    IRow row = sheet.CreateRow(r++);
                    c = 0;
                    foreach (DataGridViewColumn column in grid.Columns)
                    {
                        if (column.Visible && !(column is DataGridViewCheckBoxColumn))
                        {
                            // FormattedValue is the text the grid displays, so numbers and dates
                            // are written as strings in their shown format.
                            object value = gridRow.Cells[column.Index].FormattedValue;
                            row.CreateCell(c++).SetCellValue(value == null ? "" : value.ToString());
                        }
                    }
                }
                progressBar.Value++;
                progressBar.Refresh();
            }
            // FileMode.Create overwrites an existing file of the chosen name.
            using (FileStream file = new FileStream(dialog.FileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(file);
            }
            progressBar.Visible = false;
        }
    }
}
