/*
 * Builds DataTables from either a typed collection or a grid's visible cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Reptil.util
{
    public class DataTableUtil
    {
		/// <summary>
		/// Columns come from T's public properties via TypeDescriptor and are all typed object. A
		/// null or empty collection yields a table with no columns and no rows.
		/// </summary>
		public static DataTable ConvertToDataTable<T>(IEnumerable<T> collection) where T : class
		{
			DataTable dataTable = new DataTable();
			if (collection != null && collection.Count() > 0)
			{
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
				for (int i = 0; i < properties.Count; i++)
				{
					dataTable.Columns.Add(properties[i].Name, typeof(object));
				}
				foreach (T item in collection)
				{
					object[] values = new object[dataTable.Columns.Count];
					for (int j = 0; j < properties.Count; j++)
					{
						values[j] = properties[j].GetValue(item);
					}
					dataTable.Rows.Add(values);
				}
			}
			return dataTable;
		}

		/// <summary>
		/// Column names are copied from the grid. Every cell is stored as a string, and
		/// Convert.ToString turns null into an empty string. Rows.Count includes the new-row
		/// placeholder when the grid allows adding rows.
		/// </summary>
		public static DataTable dgvToTable(DataGridView dgv)
		{
			DataTable dataTable = new DataTable();
			for (int i = 0; i < dgv.Columns.Count; i++)
			{
				DataColumn column = new DataColumn(dgv.Columns[i].Name.ToString());
				dataTable.Columns.Add(column);
			}
			for (int j = 0; j < dgv.Rows.Count; j++)
			{
				DataRow dataRow = dataTable.NewRow();
				for (int k = 0; k < dgv.Columns.Count; k++)
				{
					dataRow[k] = Convert.ToString(dgv.Rows[j].Cells[k].Value);
				}
				dataTable.Rows.Add(dataRow);
			}
			return dataTable;
		}
	}
}
