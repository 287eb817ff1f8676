/*
 * Reloads the price inputs whenever a vehicle type is picked in one of three combo boxes, each of
 * which calls its own binding routine. BindingCT1 zeroes the ID 1 inputs, then filters the cached
 * tbGiaTriTien to the row with ID 1 and the selected part. It copies that row's columns into the
 * controls.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LorveLio
{
    public partial class MainForm1 : Form
    {
		private void cbxLoaiXe_SelectedValueChanged(object sender, EventArgs e)
        {
            BindingCT1();
        }
        private void comLoaiXe_CapNhat_SelectedValueChanged(object sender, EventArgs e)
        {
            BindingCT2();
        }
        private void thcomLoaiXe_SelectedValueChanged(object sender, EventArgs e)
        {
            BindingCT3();
        }
        void BindingCT1()
        {
            // The inputs are cleared first, so a type with no cached row, or a null table, shows
            // zeros rather than the previous type's values.
            inputTGDBD.Value = 0;
            inputTGDKT.Value = 0;
            slLuot.Value = 0;
            inputGiaThuong.ValueObject = 0;
            inputGiaDem.ValueObject = 0;
            inputNgayDem.ValueObject = 0;
            sChukyCV.Value = 0;
            inputGiaThuong.ValueObject = 0;
            if (tbGiaTriTien == null) return;
            int id = 0;
            try
            {
                id = int.Parse(cbxLoaiXe.SelectedValue.ToString());
            }
            catch{}
            // idpart is compared as a quoted string. An unparsable selection leaves id at 0.
            tbGiaTriTien.DefaultView.RowFilter = "id = 1 and idpart = '" + id.ToString() + "'";
            if (tbGiaTriTien.DefaultView.Count > 0)
            {
                try
                {
                    DataRow row = tbGiaTriTien.DefaultView[0].Row;
                    // These columns use int.Parse, so a non-numeric value jumps to the empty
                    // catch. The controls that follow then keep whatever they held before.
                    inputTGDBD.Value = int.Parse(row["hourbegin"].ToString());
                    inputTGDKT.Value = int.Parse(row["hourend"].ToString());
                    slLuot.Value = int.Parse(row["night"].ToString());
                    inputGiaThuong.ValueObject = int.Parse(row["Normal1"].ToString());
                    inputGiaDem.ValueObject = int.Parse(row["Normal2"].ToString());
                    inputNgayDem.ValueObject = int.Parse(row["Normal3"].ToString());
                    int bdpt=20;
                    int ktpt=22;
                    int giapt = 0;
                    int ctvt = 0;
                    int gvt = 0;
                    // The surcharge start and end fall back to 20 and 22 when their columns are
                    // empty or not numeric. The other three columns fall back to 0, because
                    // TryParse sets its output to 0 on failure.
                    if (!int.TryParse(row["HourBeginPT"].ToString(),out bdpt)) bdpt = 20;
                    if (!int.TryParse(row["HourEndPT"].ToString(), out ktpt)) ktpt = 22;
                    int.TryParse(row["Normal4"].ToString(), out giapt);
                    int.TryParse(row["UnitTicket"].ToString(), out ctvt);
                    int.TryParse(row["MoneyTicket"].ToString(), out gvt);
                   
                    inputPhuThuBD.ValueObject = bdpt;
                    inputPhuThuKT.ValueObject = ktpt;
                    inputPhuThuCost.ValueObject = giapt;
                    sChukyCV.Value = ctvt;
                    inputGiaVTCV.Value = gvt;
                }
                catch { }
            }
        }
    }
}
