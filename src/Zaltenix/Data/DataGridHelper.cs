/*
 * Static helper for adding a WPF DataGrid column from field, header, width, format and flags; the
 * table-name and DataTable parameters are optional.
 */
using System.Data;
using System.Windows.Controls;

using Zaltenix.Data;
using Zaltenix.Classes.Model;

namespace Zaltenix.Data
{
    public class DataGridHelper
    {
        public static void AddCommonDataGridColumn(DataGrid theDataGrid, string FieldName, string Header, int Width, string _StringFormat, bool IsCenter, bool IsFill, bool IsBlue, string CategoricalTableName = "", DataTable AttachTable = null)
        {
        }
    }
}
