/*
 * Gives a monthly ticket a new card when its card is lost, as MainForm1's "Mất thẻ tháng" tab did:
 * TÌM lists the lost and current tickets that match the search text (typing in the box filters
 * the list already shown), choosing a row puts its number and card code in the new-card boxes,
 * and a tapped card's code or a typed number replaces them with the new card. ĐỔI THẺ checks the
 * new card and moves the ticket onto it with the lost-card fee of the settings; the row then
 * shows the new card.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace LorveLio
{
    public partial class MonthlyTicketLostCardForm : LegacyFeatureFormBase
    {
        /// <summary>Name recorded with each card change: the signed-in user's, else the logger's.</summary>
        private readonly string actor;
        private DataTable tbDSMatthe;

        public MonthlyTicketLostCardForm(UserCar user)
        {
            actor = user != null && !string.IsNullOrWhiteSpace(user.NameUser)
                ? user.NameUser
                : UserActivityLogger.CurrentUserName;
            InitializeComponent();
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime) return;

            ConfigureDesignerFeature("Mất thẻ tháng / Đổi mã thẻ", "tabControlPanel23");
            ConfigureCardReceiver("tbMTVT");
            buttonTimVT.Click += buttonTimVT_Click;
            textBoxTimVT.TextChanged += textBoxTimVT_TextChanged;
            gridViewMatThe.SelectionChanged += gridViewMatThe_SelectionChanged;
            gridViewMatThe.CellFormatting += gridViewMatThe_CellFormatting;
            tbSTTVT.TextChanged += tbSTTVT_TextChanged;
            tbMTVT.TextChanged += tbMTVT_TextChanged;
            btCapNhatVT.Click += btCapNhatVT_Click;
            labelX82.Text = "Phí mất thẻ: " + LostCardFee().ToString("#,##0", CultureInfo.InvariantCulture);
            buttonTimVT_Click(null, EventArgs.Empty);
        }

        /// <summary>The lost-card fee set in "Cấu hình hiển thị"; 0 when none is set.</summary>
        private static decimal LostCardFee()
        {
            SetCard setCard = SetCardProcess.getSetCard();
            decimal fee;
            decimal.TryParse(setCard == null ? string.Empty : setCard.LostCard, NumberStyles.Number, CultureInfo.InvariantCulture, out fee);
            return fee;
        }

        private void buttonTimVT_Click(object sender, EventArgs e)
        {
            gridViewMatThe.AutoGenerateColumns = false;
            tbDSMatthe = TicketMonthProcess.getDSMatThe(textBoxTimVT.Text);
            GridViewPerformance.Bind(gridViewMatThe, tbDSMatthe);
            if (!string.IsNullOrEmpty(TicketMonthProcess.LastLostCardSearchError))
                labelX79.Text = TicketMonthProcess.LastLostCardSearchError;
        }

        private void textBoxTimVT_TextChanged(object sender, EventArgs e)
        {
            if (tbDSMatthe == null) return;
            string text = textBoxTimVT.Text.Replace("'", "''");
            string like = MainForm1.EscapeLikeValue(textBoxTimVT.Text);
            int number;
            try
            {
                if (text == "")
                    tbDSMatthe.DefaultView.RowFilter = "status in (0,1,2,3)";
                else if (!int.TryParse(text, out number))
                    tbDSMatthe.DefaultView.RowFilter = "id= '" + text + "'  or address like '%" + like + "%' or tenkh like '%" + like + "%' or digit like '%" + like + "%'";
                else
                    tbDSMatthe.DefaultView.RowFilter = "id= '" + text + "' or stt='" + text + "' or address like '%" + like + "%' or tenkh like '%" + like + "%' or digit like '%" + like + "%'";
            }
            catch { }
        }

        private void gridViewMatThe_SelectionChanged(object sender, EventArgs e)
        {
            DataRow row = SelectedTicket();
            if (row == null) return;
            tbSTTVT.Text = row["stt"].ToString();
            tbMTVT.Text = row["id"].ToString();
        }

        private DataRow SelectedTicket()
        {
            if (gridViewMatThe.SelectedRows.Count == 0) return null;
            var view = gridViewMatThe.SelectedRows[0].DataBoundItem as DataRowView;
            return view == null ? null : view.Row;
        }

        /// <summary>Lost tickets (status 3) show in red, the others in blue.</summary>
        private void gridViewMatThe_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.Value == null || gridViewMatThe.Columns[e.ColumnIndex].Name != "status") return;
            gridViewMatThe.Rows[e.RowIndex].DefaultCellStyle.ForeColor = e.Value.ToString() == "3" ? ModernTheme.Danger : ModernTheme.Primary;
        }

        /// <summary>
        /// A typed number brings up its card's code. An unknown number leaves the code box as it
        /// is, so a code being typed there is not wiped when the number box empties.
        /// </summary>
        private void tbSTTVT_TextChanged(object sender, EventArgs e)
        {
            try
            {
                DataTable card = SmartCardProcess.getSmartCardStt(tbSTTVT.Text);
                if (card != null && card.Rows.Count > 0)
                    tbMTVT.Text = card.Rows[0]["ID"].ToString();
            }
            catch { }
        }

        /// <summary>
        /// Fills the number of the card whose code was typed or tapped, and says whether a ticket
        /// can move onto it.
        /// </summary>
        private void tbMTVT_TextChanged(object sender, EventArgs e)
        {
            try
            {
                DataTable card = SmartCardProcess.getSmartCardId(tbMTVT.Text);
                tbSTTVT.Text = card != null && card.Rows.Count > 0 ? card.Rows[0]["Identify"].ToString() : "";
            }
            catch { }
            DataRow ticket = SelectedTicket();
            int sequence;
            string message;
            TicketMonthProcess.TryGetAvailableReplacementCard(tbMTVT.Text, ticket == null ? null : ticket["idpart"].ToString(), out sequence, out message);
            labelX79.Text = message;
        }

        private void btCapNhatVT_Click(object sender, EventArgs e)
        {
            DataRow ticket = SelectedTicket();
            if (ticket == null) return;
            if (MessageBox.Show(this, "Bạn có muốn thiết lập lại vé tháng này ?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            var result = TicketMonthProcess.ReplaceLostMonthlyTicket(Convert.ToInt32(ticket["rowid"]), ticket["id"].ToString(), tbMTVT.Text, LostCardFee(), actor);
            if (!result.Success)
            {
                MessageBox.Show(this, result.ErrorMessage, "Mất thẻ tháng / Đổi mã thẻ");
                return;
            }
            UserActivityLogger.Write("Đổi mã thẻ", "Mất thẻ tháng / Đổi mã thẻ", "Mã thẻ cũ: " + result.OldCard + "; mã thẻ mới: " + result.NewCard);
            ticket["stt"] = result.NewSequence;
            ticket["id"] = result.NewCard;
            ticket["status"] = 1;
            labelX79.Text = "Đã chuyển vé sang thẻ " + result.NewCard + " (số thứ tự " + result.NewSequence + ").";
        }
    }
}
