/*
 * Drives a COM automation server by late-bound reflection. A ProgID from the string table gives a
 * type and an instance, and each further object (mExcelWorkBooksObj, one workbook, its sheets
 * collection) is fetched as a property or method result of the one before it. Open or
 * StartApplication must run first, because the other public members read the fields they fill.
 * ReadSheets copies the used range of every sheet into Sheet objects of strings. Close calls two
 * methods and then releases the application object.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using App.Core;

using System.Runtime.InteropServices;

using Resources2;

namespace App.Connections
{
    class ExportDialog
    {

        /// <summary>
        /// The late-bound COM objects, held untyped and reached only through the InvokeMember
        /// helpers below; each one is obtained from the one listed before it.
        /// </summary>
        private Type mExcelAppType;
        private object mExcelObj;
        private object mExcelWorkBooksObj;
        private object mExcelWorkBookObj;
        private object mExcelWorkSheetsObj;

        /// <summary>
        /// A flag on this class only, not on the COM application; it is set to true once startup
        /// succeeds.
        /// </summary>
        public bool Visible { get; set; }

        public void Close()
        {
            try
            {

                // Calls the workbook method before the application method, while both references
                // are still live.
                this.InvokeXLAppx(mExcelWorkBookObj, LazyStringTable.GetString303());
                this.InvokeXLAppx(mExcelObj, LazyStringTable.CachedText1891());
            }
            catch (Exception exc)
            {
                Logger.ShowMessageOnMain(LazyStringTable.CachedText1892() + exc.Message);
            }

            // Sits outside the try, so the application reference is released even when either call
            // above failed.
            Marshal.ReleaseComObject(mExcelObj); 

        }


        /// <summary>
        /// Calls a parameterless method on the workbooks collection, then reads its indexed
        /// property with nSheet as the argument.
        /// </summary>
        private object GetWorkWorkSheet(int nSheet)
        {
            // The (object[])null cast selects the array overload, so InvokeMember gets a null
            // argument list and the call takes no arguments.
            this.InvokeXLAppWithParam(mExcelWorkBooksObj, LazyStringTable.CachedText1893(), (object[])null);
            return this.InvokeXLApp(mExcelWorkBooksObj, LazyStringTable.CachedText1894(), (object)nSheet);
        }

        /// <summary>
        /// Reports failure by returning the error text rather than throwing; null means every step
        /// succeeded.
        /// </summary>
        public string Open(bool P_0, string f = "")
        {
            try
            {
                mExcelAppType = Type.GetTypeFromProgID(LazyStringTable.CachedText1895());
                mExcelObj = Activator.CreateInstance(mExcelAppType);

                if (P_0)
                {
                    // Sets a property on the application to true only when P_0 is true; otherwise
                    // the server keeps its default.
                    mExcelAppType.InvokeMember(LazyStringTable.CachedText1896(), BindingFlags.SetProperty, null, mExcelObj, new object[] { true });
                }

                mExcelWorkBooksObj = this.InvokeXLApp(mExcelObj, LazyStringTable.CachedText1897());
                // With an empty or null f, a parameterless method creates the workbook; otherwise
                // the (object) cast picks the single-argument overload, which wraps f as the only
                // argument.
                mExcelWorkBookObj = string.IsNullOrEmpty(f) ? this.InvokeXLAppx(mExcelWorkBooksObj, LazyStringTable.CachedText1893()) : this.InvokeXLAppWithParam(mExcelWorkBooksObj, LazyStringTable.CachedText1898(), (object)f);
                mExcelWorkSheetsObj = this.InvokeXLApp(mExcelWorkBookObj, LazyStringTable.CachedText1899());
                // Reached only if every call above succeeded.
                this.Visible = true;
            }
            catch (Exception exc)
            {
                return LazyStringTable.CachedText1900() + exc.Message;
            }
            return null;
        }

        /// <summary>
        /// Runs the same startup as Open but stops after the workbooks collection, leaving
        /// mExcelWorkBookObj untouched. Errors are shown through Logger instead of being returned.
        /// </summary>
        public void StartApplication(bool P_0)
        {
            try
            {
                //EXCEL起動

                mExcelAppType = Type.GetTypeFromProgID(LazyStringTable.CachedText1895());
                mExcelObj = Activator.CreateInstance(mExcelAppType);

                if (P_0)
                {
                    mExcelAppType.InvokeMember(LazyStringTable.CachedText1896(), BindingFlags.SetProperty, null, mExcelObj, new object[] { true });
                }
                mExcelWorkBooksObj = this.InvokeXLApp(mExcelObj, LazyStringTable.CachedText1897());

                this.Visible = true;

            }
            catch (Exception exc)
            {
                Logger.ShowMessage((Control)null, LazyStringTable.CachedText1900() + exc.Message);
            }
        }

        /// <summary>
        /// Relies on mExcelWorkBookObj from an earlier Open. It reads a property of the workbook
        /// and then invokes a parameterless method on that result.
        /// </summary>
        public void SaveWorkbook()
        {
            try
            {
                object mExcelWorksObj = this.InvokeXLApp(mExcelWorkBookObj, LazyStringTable.CachedText1901());
                this.InvokeXLAppWithParam(mExcelWorksObj, LazyStringTable.GetCachedString948(), (object[])null);
            }
            catch (Exception exc)
            {
                Logger.ShowMessageOnMain(LazyStringTable.CachedText1902() + exc.Message);
            }

        }


        /// <summary>
        /// Opens sPath without setting the P_0 property. Any failure, including the error text from
        /// Open, is rethrown as a new Exception whose message carries the prefix and the original
        /// message.
        /// </summary>
        public Workbook ReadSheets(string sPath)
        {
            try
            {

                string err = this.Open(false, sPath);
                if (err != null)
                {
                    throw new Exception(LazyStringTable.CachedText1903() + err);
                }

                Workbook rtn = new Workbook();



                //SHEET取得
                int nSheetMax = int.Parse(this.InvokeXLApp(mExcelWorkSheetsObj, LazyStringTable.CachedText1904()).ToString());

                // The COM collection is indexed from 1, so loop index 0 is passed as 1 and the
                // last pass uses nSheetMax.
                for (int nSheet = 0; nSheet < nSheetMax; nSheet++)
                {
                    object mExcelWorkSheetObj = this.InvokeXLApp(mExcelWorkSheetsObj, LazyStringTable.CachedText1894(), (object)(nSheet + 1));

                    string workSheetName = this.InvokeXLApp(mExcelWorkSheetObj, LazyStringTable.GetString1657()).ToString();


                    //UsedRange取得
                    object mExcelWorkSheetObjUsedRange = this.InvokeXLApp(mExcelWorkSheetObj, LazyStringTable.CachedText1905());

                    // The row and column counts come from reading a count property on each of two
                    // sub-objects of the used range.
                    object rows_UsedRange = this.InvokeXLApp(mExcelWorkSheetObjUsedRange, LazyStringTable.GetCachedString1090());
                    object columns_UsedRange = this.InvokeXLApp(mExcelWorkSheetObjUsedRange, LazyStringTable.CachedText1906());

                    int row_UsedRange = int.Parse(this.InvokeXLApp(rows_UsedRange, LazyStringTable.CachedText1904()).ToString());
                    int column_UsedRange = int.Parse(this.InvokeXLApp(columns_UsedRange, LazyStringTable.CachedText1904()).ToString());


                    Sheet bZ = new Sheet();
                    // The array is sized to the used range, so a range of 3 rows by 2 columns
                    // gives Cells[3,2].
                    bZ.Resize(row_UsedRange, column_UsedRange);
                    bZ.Name = workSheetName;

                    //UsedRange内部
                    for (int r = 1; r <= row_UsedRange; r++)
                    {
                        for (int c = 1; c <= column_UsedRange; c++)
                        {
                            //セルオブジェクト取得
                            object range_Obj = this.InvokeXLApp(mExcelWorkSheetObjUsedRange, LazyStringTable.CachedText1907(), (object)r, (object)c);
                            object range_Obj_Val = this.InvokeXLApp(range_Obj, LazyStringTable.CachedText1908());
                            // A cell with no value is stored as a fixed string-table text instead
                            // of null.
                            bZ.SetCell(r, c, range_Obj_Val == null ? LazyStringTable.GetString8() : range_Obj_Val.ToString());

                        }
                    }

                    rtn.Sheets.Add(bZ);
                }

                return rtn;

            }
            catch (Exception exc)
            {
                throw new Exception(LazyStringTable.CachedText1909() + exc.Message);
            }
        }




        /// <summary>
        /// Performs an indexed property get with one argument, for example a collection item by
        /// position.
        /// </summary>
        private object InvokeXLApp(object mObj, string name, object param)
        {

            object[] parameters = new object[] { param };
            object res = mObj.GetType().InvokeMember(name, BindingFlags.GetProperty, null, mObj, parameters);

            return res;
        }

        /// <summary>
        /// Performs a two-argument property get, used for a cell by row and column.
        /// </summary>
        private object InvokeXLApp(object mObj, string name, object param1, object param2)
        {
            object[] parameters = new object[] { param1, param2 };
            object res = mObj.GetType().InvokeMember(name, BindingFlags.GetProperty, null, mObj, parameters);

            return res;
        }


        private object InvokeXLApp(object mObj, string name)
        {
            return mObj.GetType().InvokeMember(name, BindingFlags.GetProperty, null, mObj, null);
        }

        /// <summary>
        /// Invokes a method with no arguments, unlike the InvokeXLApp overloads, which read
        /// properties.
        /// </summary>
        private object InvokeXLAppx(object mObj, string name)
        {
            return mObj.GetType().InvokeMember(name, BindingFlags.InvokeMethod, null, mObj, null);
        }

        private object InvokeXLAppWithParam(object mObj, string name, object[] Param)
        {
            return mObj.GetType().InvokeMember(name, BindingFlags.InvokeMethod, null, mObj, Param);
        }


        private object InvokeXLAppWithParam(object mObj, string name, object param)
        {
            object[] parameters = new object[] { param };
            return mObj.GetType().InvokeMember(name, BindingFlags.InvokeMethod, null, mObj, parameters);
        }

        private void SetXLAppProperty(object mObj, string name, object param)
        {
            object[] parameters = new object[] { param };
            mObj.GetType().InvokeMember(name, BindingFlags.SetProperty, null, mObj, parameters);
        }


    }

    /// <summary>
    /// Holds a sheet's name and a grid of cell texts. The grid is stored 0-based but written
    /// through 1-based SetCell.
    /// </summary>
    public class Sheet
    {
        public int ColumnCount;
        public string[,] Cells;
        public string Name;
        public int RowCount;

        /// <summary>
        /// Replaces Cells with a new empty array and keeps RowCount and ColumnCount in step with
        /// its sizes.
        /// </summary>
        public void Resize(int v1, int v2)
        {
            this.Cells =  new string[v1, v2];
            this.RowCount = v1;
            this.ColumnCount = v2;
        }

        /// <summary>
        /// Writes one header line with the name, row count and column count, then one line per row.
        /// Each cell is followed by a separator string, including the last cell in the row.
        /// </summary>
        public string ToText()
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append(LazyStringTable.CachedText1911() + this.Name + LazyStringTable.CachedText1912() + this.RowCount.ToString() + LazyStringTable.CachedText1913() + this.ColumnCount.ToString());
            stringBuilder.Append(LazyStringTable.GetString19());

            for (int i = 0; i < this.RowCount; i++)
            {
                for (int j = 0; j < this.ColumnCount; j++)
                {
                    stringBuilder.Append(this.Cells[i, j]).Append(LazyStringTable.GetString1545());

                }
                stringBuilder.Append(LazyStringTable.GetString19());
            }

            return stringBuilder.ToString();

        }

        /// <summary>
        /// Converts 1-based coordinates to array indices, so SetCell(1, 1, x) writes Cells[0, 0].
        /// Coordinates beyond the size set by Resize throw IndexOutOfRangeException.
        /// </summary>
        public void SetCell(int v1, int v2, string v3)
        {
            this.Cells[v1 - 1, v2 - 1] = v3;
        }
    }
}
