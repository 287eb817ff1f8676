/*
 * Moves UI updates from worker threads onto the form's thread, and drives Excel import and export
 * of the card list. SetVisible and the SetgridView helpers check InvokeRequired; when called from
 * another thread, each one re-runs itself through Invoke so the control change happens on the UI
 * thread. btDanhSachExcelThe_Click runs ExcelExport on a new thread, which is why ExcelExport
 * toggles the picture boxes through SetVisible. The tab handler loads the vehicle types into a
 * combo box and proposes the next sequence number for a new card.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using LorveLio.C.Controller;
using LorveLio.V;

namespace LorveLio
{
    public partial class MainForm1 : Form
    {
 /// <summary>
 /// Shows or hides all eight picture boxes together around Excel work. If any one of them needs
 /// invoking, the whole call is repeated on the form's thread with the same flag.
 /// </summary>
 private void SetVisible(bool visible)
        {
            if (pictureBox8.InvokeRequired || pictureBox2.InvokeRequired || pictureBox1.InvokeRequired || pictureBox4.InvokeRequired || pictureBox10.InvokeRequired || pictureBox5.InvokeRequired || pictureBox7.InvokeRequired || pictureBox6.InvokeRequired)
            {
                SetPictureVisible d = new SetPictureVisible(SetVisible);
                // Invoke is synchronous, so the calling thread waits until the boxes have been
                // updated.
                Invoke(d, new object[] { visible });
            }
            else
            {
                pictureBox8.Visible = visible;
                pictureBox2.Visible = visible;
                pictureBox1.Visible = visible;
                pictureBox4.Visible = visible;
                pictureBox10.Visible = visible;
                pictureBox5.Visible = visible;
                pictureBox7.Visible = visible;
                pictureBox6.Visible = visible;
            }
        }
        /// <summary>
        /// Binds a table to gridViewQLTT from any thread. Layout is suspended during the rebind so
        /// the grid lays itself out once, after the new source is set.
        /// </summary>
        void SetGridViewQLTT(DataTable table)
        {
            if (gridViewQLTT.InvokeRequired)
            {
                gridViewQLTT.Invoke(new Action(() => SetGridViewQLTT(table)));
            }
            else
            {
                gridViewQLTT.SuspendLayout();
                gridViewQLTT.DataSource = table;
                gridViewQLTT.ResumeLayout();
            }
        }
        /// <summary>
        /// SetgridViewKH and SetgridViewKHT follow the same pattern: a SetDataSource delegate that
        /// points back at the method carries the table to the UI thread.
        /// </summary>
        void SetgridViewDT(DataTable table)
        {
            if (gridViewDT.InvokeRequired)
            {
                SetDataSource d = new SetDataSource(SetgridViewDT);
                Invoke(d, new object[] { table });
            }
            else
                gridViewDT.DataSource = table;
        }
        void SetgridViewKH(DataTable table)
        {
            if (gridKH.InvokeRequired)
            {
                SetDataSource d = new SetDataSource(SetgridViewKH);
                Invoke(d, new object[] { table });
            }
            else
                gridKH.DataSource = table;
        }
        void SetgridViewKHT(DataTable table)
        {
            if (gridKHT.InvokeRequired)
            {
                SetDataSource d = new SetDataSource(SetgridViewKHT);
                Invoke(d, new object[] { table });
            }
            else
                gridKHT.DataSource = table;
        }
        /// <summary>
        /// Runs on the worker thread started by btDanhSachExcelThe_Click. It exports tbDSTongThe
        /// together with a snapshot of the card filter that is current when the export runs.
        /// </summary>
        void ExcelExport()
        {
           
            SetVisible(true);         
            ExcelController.Excel_ThongTinTheXe(tbDSTongThe, tbDSThe.DefaultView.ToTable());            
            SetVisible(false);
        }

        private void btDanhSachExcelThe_Click(object sender, EventArgs e)
        {
            // A separate thread keeps the form responsive during the export. The thread is not
            // joined, so the click handler returns at once.
            Thread th = new Thread(new ThreadStart(ExcelExport));
             th.Start();
            
        }

        private void tabTaoThe_Click_1(object sender, EventArgs e)
        {
            // tbPart is a local that starts as null on every call, so the vehicle types are read
            // from PartProcess each time the tab is clicked.
            DataTable tbPart = null;
            if (tbPart == null)
                tbPart = PartProcess.getPart();
            cbLoaiXeThem.DataSource = tbPart;
            cbLoaiXeThem.ValueMember = "id";
            cbLoaiXeThem.DisplayMember = "name";
            lbdatontaithe.Text = "";
            // SelectedValue is null when the part table is empty. The next sequence number is
            // requested only when a part id is selected.
            if (cbLoaiXeThem.SelectedValue != null)
            {
                int idPart = int.Parse(cbLoaiXeThem.SelectedValue.ToString());
                tbTaoTheChip_STT.Text = SmartCardProcess.getMaxSmartCard(idPart).ToString();
            }
            txtTheChip_MaThe.Text = "";
        }

         private void btExportDSThe_Click(object sender, EventArgs e)
        {
            string title = "DANH SÁCH THẺ XE " + DateTime.Now.ToString("dd-MM-yyyy");
            saveFileDialog1.FileName = "Danh sách thẻ xe " + DateTime.Now.ToString("dd-MM-yyyy") + ".xlsx";
            saveFileDialog1.Filter = "Excel 2007 files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            // No overwrite confirmation is shown when an existing file is chosen.
            saveFileDialog1.OverwritePrompt = false;
            // Cancelling the dialog ends the handler before any export work is done.
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            string path_file = saveFileDialog1.FileName;
            try
            {

                ExcelFileController.Excel_ExportDSThe(title, tbDSThe, path_file);

                SetVisible(false);
            }
            catch (Exception ex)
            {
                // On failure the handler returns here, so the file is opened only after a
                // successful export.
                MessageBox.Show("Couldn't create Excel file.\r\nException: " + ex.Message);
                return;
            }

            //open the file to view
            Process p = new Process();
            // Starting a process with the file path opens the file in the program the system
            // associates with its extension.
            p.StartInfo = new ProcessStartInfo(path_file);
            p.Start();  
        }

         private void ImportDSThe_Click(object sender, EventArgs e)
         {
             // Import goes through the modal FormImport dialog, and the handler returns once that
             // dialog closes.
             FormImport f = new FormImport();
             f.ShowDialog();           
         }

         /// <summary>
         /// Reads a chosen .xls or .xlsx file into a table and passes it to
         /// SmartCardProcess.importExcel. The import is logged only when the file yields at least
         /// one row. The picture boxes are shown while the dialog and import run, and are hidden
         /// after success or after a reported exception.
         /// </summary>
         private void pImportDSThe()
         {
             SetVisible(true);
             try
             {
                 OpenFileDialog od = new OpenFileDialog();
                 od.Filter = "Excel 2003 (*.xls)|*.xls| Excel 2007 (*.xlsx)|*.xlsx";
                 if (od.ShowDialog() == DialogResult.OK)
                 {
                     DataTable tbThe = ExcelController.ReadExcel(od.FileName, od.SafeFileName);
                     if (tbThe != null && tbThe.Rows.Count > 0)
                     {
                        SmartCardProcess.importExcel(tbThe);
                    Log lg = new Log();
                    lg.loaiThaoTac = "Import danh sách thẻ ";
                    lg.may = Environment.MachineName;
                    lg.nguoiXuLy = nhanvien.NameUser;
                    lg.ngayXuLy = DateTime.Now;
                    lg.thongTin = "Import danh sách thẻ : ";
                    LogProcess.insertLog(lg);
                     }
                 }
             }
             catch (Exception ex)
             {
                 MessageBox.Show("Couldn't import Excel file.\r\nException: " + ex.Message);
             }
             SetVisible(false);
         }

         private void pExportDSThe()
         {
             SetVisible(true);
             // Exports the card list returned by getSmartCardExport, with the picture boxes shown
             // while it runs.
             ExcelController.ExportDSThe(SmartCardProcess.getSmartCardExport());
             SetVisible(false);
         }
    }
}
