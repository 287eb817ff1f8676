/*
 * Provides an editor panel for one monthly ticket: staff fill in card, plate, customer, company
 * and validity fields, and the panel builds a TicketMonthProcess from them. The host turns on
 * optional behaviour with the Enable methods and feeds lookup data through SetParts,
 * SetCompanySuggestions and SetAddressSuggestions. Changing the vehicle type or either date
 * recalculates the fee. Editing the card ID can look up its sequence number. Choosing a company
 * fills address, tax code and email from the filtered company directory. The private flags and the
 * last looked-up card ID are shared state that the event handlers check before acting.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Globalization;

namespace LorveLio
{
    public partial class MonthlyTicketEditorControl : UserControl
    {
        /// <summary>
        /// When true, RecalculateFee writes the computed fee into txtAmount, and writes "0"
        /// whenever inputs are incomplete.
        /// </summary>
        private bool automaticFeeCalculation;
        private bool smartCardSttLookupEnabled;
        /// <summary>
        /// Holds only rows that passed FilterCompanySuggestions, and ApplySelectedCompany searches
        /// these same rows; null until suggestions are first set.
        /// </summary>
        private DataTable companyDirectory;
        /// <summary>
        /// True only while SetCompanySuggestions rebuilds the list, so ApplySelectedCompany does
        /// nothing during that window.
        /// </summary>
        private bool settingCompanySuggestions;

        public MonthlyTicketEditorControl()
        {
            InitializeComponent();
            cboPart.SelectedValueChanged += FeeInputChanged;
            dtStart.ValueChanged += FeeInputChanged;
            dtEnd.ValueChanged += FeeInputChanged;
            txtId.TextChanged += CardId_TextChanged;
            txtCompany.SelectionChangeCommitted += Company_SelectionChangeCommitted;
            txtCompany.Validated += Company_Validated;
            txtCompany.DropDown += Company_DropDown;
            // IntegralHeight is turned off so the list keeps DropDownHeight instead of snapping to
            // whole items; with ItemHeight 17 this gives 17*12+8 = 212, raised to the 220 floor.
            txtCompany.IntegralHeight = false;
            txtCompany.DropDownHeight = Math.Max(220, txtCompany.ItemHeight * 12 + 8);
        }

        public void EnableSmartCardSttLookup()
        {
            smartCardSttLookupEnabled = true;
            txtStt.ReadOnly = true;
            txtStt.TabStop = false;
            // Runs the lookup at once, so a card ID already typed gets its sequence number without
            // further edits.
            LookupSmartCardStt();
        }

        public void EnableAutomaticFeeCalculation()
        {
            automaticFeeCalculation = true;
            txtAmount.ReadOnly = false;
            txtAmount.TabStop = true;
            // Recomputes immediately, which replaces whatever amount is currently shown.
            RecalculateFee();
        }

        public void SetParts(DataTable parts)
        {
            // A fresh BindingContext and a copied table give this combo its own current position,
            // separate from any other control bound to the caller's table.
            cboPart.BindingContext = new BindingContext();
            cboPart.DisplayMember = "name";
            cboPart.ValueMember = "id";
            cboPart.DataSource = parts == null ? (object)null : parts.Copy();
            RecalculateFee();
        }

        public void SetCompanySuggestions(DataTable companies)
        {
            settingCompanySuggestions = true;
            try
            {
                companyDirectory = FilterCompanySuggestions(companies);
                SetSuggestions(txtCompany, companyDirectory, "company");
                UpdateCompanyDropDownWidth();
            }
            finally
            {
                settingCompanySuggestions = false;
            }
        }

        private static DataTable FilterCompanySuggestions(DataTable companies)
        {
            // A missing column yields an empty table with the same schema rather than null, so
            // later lookups find no rows.
            if (companies == null) return null;

            // Clone copies only the schema, and ImportRow then adds each accepted row.
            DataTable filtered = companies.Clone();
            if (!companies.Columns.Contains("company")) return filtered;

            foreach (DataRow row in companies.Rows)
            {
                var company = row["company"] == DBNull.Value ? string.Empty : Convert.ToString(row["company"]).Trim();
                if (IsValidCompanySuggestion(company))
                    filtered.ImportRow(row);
            }

            return filtered;
        }

        private static bool IsValidCompanySuggestion(string company)
        {
            if (string.IsNullOrWhiteSpace(company)) return false;
            var normalized = company.Trim();
            var upper = normalized.ToUpperInvariant();
            // Rows that start with this prefix or mention TIMESTART or TIMEEND are rejected, and
            // the check is made on the upper-cased text.
            if (upper.StartsWith("LƯU Ý", StringComparison.Ordinal) || upper.Contains("TIMESTART") || upper.Contains("TIMEEND"))
                return false;

            // Rejects short code-like values: 1 to 4 letters, an optional dot or hyphen, digits
            // with optional dotted or hyphenated groups, and an optional trailing letter. For
            // example "AB-12.3C" and "KH12" are dropped, but "AB Trading" is kept.
            return !System.Text.RegularExpressions.Regex.IsMatch(normalized, @"^[A-Za-z]{1,4}[.\-]?\d+([.\-]\d+)*[A-Za-z]?$");
        }

        private void Company_DropDown(object sender, EventArgs e)
        {
            UpdateCompanyDropDownWidth();
        }

        private void UpdateCompanyDropDownWidth()
        {
            int desiredWidth = txtCompany.Width;
            foreach (object item in txtCompany.Items)
            {
                string text = Convert.ToString(item);
                if (string.IsNullOrWhiteSpace(text)) continue;

                // Each item needs its text width plus the vertical scrollbar plus 36 pixels of
                // margin; a 300-pixel name with a 17-pixel scrollbar needs 353.
                int requiredWidth = TextRenderer.MeasureText(text, txtCompany.Font).Width
                    + SystemInformation.VerticalScrollBarWidth
                    + 36;

                if (requiredWidth > desiredWidth)
                    desiredWidth = requiredWidth;
            }

            var screenBounds = Screen.FromControl(txtCompany).WorkingArea;
            // The cap is the smaller of 900 and the screen width minus 60, and never less than the
            // combo's own width. On a 1366-wide screen the list ends up between 206 and 900 pixels
            // wide.
            int maxAllowedWidth = Math.Max(txtCompany.Width, Math.Min(900, screenBounds.Width - 60));
            txtCompany.DropDownWidth = Math.Max(txtCompany.Width, Math.Min(desiredWidth, maxAllowedWidth));
        }

        private void Company_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // When the event fires the combo may not yet have finished updating its text, so the
            // read is posted to run afterwards. Before the handle exists BeginInvoke cannot be
            // used, so the method runs directly.
            if (IsHandleCreated)
                BeginInvoke(new Action(ApplySelectedCompany));
            else
                ApplySelectedCompany();
        }

        private void Company_Validated(object sender, EventArgs e)
        {
            // Also covers a company typed by hand without choosing from the list.
            ApplySelectedCompany();
        }

        private void ApplySelectedCompany()
        {
            if (settingCompanySuggestions || companyDirectory == null || !companyDirectory.Columns.Contains("company"))
                return;

            // Falls back to the typed text when nothing is selected.
            var selectedCompany = txtCompany.SelectedItem == null
                ? txtCompany.Text.Trim()
                : Convert.ToString(txtCompany.SelectedItem).Trim();

            foreach (DataRow row in companyDirectory.Rows)
            {
                var company = row["company"] == DBNull.Value ? string.Empty : Convert.ToString(row["company"]).Trim();
                // Matching ignores case using the current culture, and the first matching row
                // wins. If no row matches, the address, identity and email fields stay as they
                // were.
                if (!string.Equals(company, selectedCompany, StringComparison.CurrentCultureIgnoreCase)) continue;

                if (companyDirectory.Columns.Contains("address"))
                    txtAddress.Text = row["address"] == DBNull.Value ? string.Empty : Convert.ToString(row["address"]).Trim();
                if (companyDirectory.Columns.Contains("taxcode"))
                    txtIdentity.Text = row["taxcode"] == DBNull.Value ? string.Empty : Convert.ToString(row["taxcode"]).Trim();
                if (companyDirectory.Columns.Contains("email"))
                    txtEmail.Text = row["email"] == DBNull.Value ? string.Empty : Convert.ToString(row["email"]).Trim();
                return;
            }
        }

        public void SetAddressSuggestions(DataTable addresses)
        {
            SetSuggestions(txtAddress, addresses, "address");
        }

        private static void SetSuggestions(ComboBox combo, DataTable source, string columnName)
        {
            // Clearing Items can reset the combo's text, so the user's text is saved here and put
            // back in the finally block. That block also runs on the early return below.
            string currentText = combo.Text;
            combo.BeginUpdate();
            try
            {
                combo.Items.Clear();
                if (source == null || !source.Columns.Contains(columnName)) return;

                var values = new System.Collections.Generic.HashSet<string>(StringComparer.CurrentCultureIgnoreCase);
                var list = new System.Collections.Generic.List<string>();
                foreach (DataRow row in source.Rows)
                {
                    var value = row[columnName] == DBNull.Value ? string.Empty : Convert.ToString(row[columnName]).Trim();
                    // Duplicates are dropped ignoring case and the first spelling seen is kept, so
                    // "Abc" followed by "ABC " leaves only "Abc".
                    if (value.Length == 0 || !values.Add(value)) continue;
                    list.Add(value);
                }
                list.Sort(StringComparer.CurrentCultureIgnoreCase);
                combo.Items.AddRange(list.ToArray());
            }
            finally
            {
                combo.EndUpdate();
                combo.Text = currentText;
            }
        }

        public void ResetForCreate()
        {
            ClearFields();
            dtStart.Value = DateTime.Today;
            // AddMonths clamps to the end of the month, so a start of 31 January gives an end on
            // the last day of February.
            dtEnd.Value = DateTime.Today.AddMonths(1);
            RecalculateFee();
        }

        public void ClearFields()
        {
            txtStt.Clear();
            txtId.Clear();
            txtDigit.Clear();
            txtCustomer.Clear();
            txtIdentity.Clear();
            txtCompany.Text = string.Empty;
            txtEmail.Clear();
            txtAddress.Text = string.Empty;
            txtCarKind.Clear();
            // The amount is set to "0" rather than left empty so it still parses as a decimal in
            // TryCreateProcess; the vehicle type and dates are left unchanged.
            txtAmount.Text = "0";
            txtNote.Clear();
        }

        public void LoadTicket(TicketMonth ticket)
        {
            if (ticket == null) return;
            txtStt.Text = ticket.Stt;
            // Assigning the card ID raises TextChanged, which can run the sequence number lookup
            // and replace the sequence number set just above.
            txtId.Text = ticket.Id;
            txtDigit.Text = ticket.Digit;
            txtCustomer.Text = ticket.TenKH;
            txtIdentity.Text = ticket.CMND;
            txtCompany.Text = ticket.Company;
            txtEmail.Text = ticket.Email;
            txtAddress.Text = ticket.Address;
            txtCarKind.Text = ticket.CarKind;
            cboPart.SelectedValue = int.Parse(ticket.IdPart);
            txtAmount.Text = ticket.Amount;
            txtNote.Text = ticket.Note;
            // Setting Value outside MinDate to MaxDate throws ArgumentOutOfRangeException, so an
            // out-of-range date keeps the picker's current value.
            if (ticket.DateStart >= dtStart.MinDate && ticket.DateStart <= dtStart.MaxDate) dtStart.Value = ticket.DateStart;
            if (ticket.DateEnd >= dtEnd.MinDate && ticket.DateEnd <= dtEnd.MaxDate) dtEnd.Value = ticket.DateEnd;
        }

        public void LoadForCopy(TicketMonth source)
        {
            if (source == null) return;
            LoadTicket(source);
            // Forgetting the last ID means that re-entering the same card starts a fresh lookup
            // instead of being skipped.
            lastLookedUpCardId = string.Empty;
            txtId.Clear();
            txtStt.Clear();
            txtCustomer.Clear();
            txtStt.BackColor = System.Drawing.SystemColors.Window;
        }

        public bool TryCreateProcess(string userName, out TicketMonthProcess process)
        {
            // Uses the strict form, where an empty amount fails validation.
            return TryCreateProcess(userName, out process, false);
        }

        public bool TryCreateProcess(string userName, out TicketMonthProcess process, bool defaultEmptyAmountToZero)
        {
            // A new, unfilled process is always assigned, even when the method returns false.
            process = new TicketMonthProcess();
            if (defaultEmptyAmountToZero && string.IsNullOrWhiteSpace(txtAmount.Text)) txtAmount.Text = "0";
            int stt;
            decimal amount;
            // The sequence number must parse as an int and the amount as a decimal in the current
            // culture. The card ID and plate must be non-blank and a vehicle type must be
            // selected.
            if (!int.TryParse(txtStt.Text, out stt) || string.IsNullOrWhiteSpace(txtId.Text) || string.IsNullOrWhiteSpace(txtDigit.Text) || cboPart.SelectedValue == null || !decimal.TryParse(txtAmount.Text, out amount))
            {
                MessageBox.Show(this.FindForm(), defaultEmptyAmountToZero ? "Vui lòng nhập đủ STT, mã thẻ, biển số, loại xe; phí đăng ký phải là số hợp lệ." : "Vui lòng nhập đủ STT, mã thẻ, biển số, loại xe và phí đăng ký.", "Thiếu thông tin", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Only dates are compared, so a ticket starting and ending on the same day is
            // rejected.
            if (dtStart.Value.Date >= dtEnd.Value.Date)
            {
                MessageBox.Show(this.FindForm(), "Ngày bắt đầu phải nhỏ hơn ngày hết hạn.", "Dữ liệu không hợp lệ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            var ticket = process.ticketMonth;
            ticket.Stt = txtStt.Text.Trim();
            ticket.Id = txtId.Text.Trim();
            ticket.Digit = txtDigit.Text.Trim();
            ticket.TenKH = txtCustomer.Text.Trim();
            ticket.CMND = txtIdentity.Text.Trim();
            ticket.Company = txtCompany.Text.Trim();
            ticket.Email = txtEmail.Text.Trim();
            ticket.Address = txtAddress.Text.Trim();
            ticket.CarKind = txtCarKind.Text.Trim();
            ticket.IdPart = cboPart.SelectedValue.ToString();
            ticket.DateStart = dtStart.Value.Date;
            ticket.DateEnd = dtEnd.Value.Date;
            ticket.Note = txtNote.Text.Trim();
            ticket.Amount = txtAmount.Text.Trim();
            // The single amount field fills both Amount and ChargesAmount.
            ticket.ChargesAmount = txtAmount.Text.Trim();
            ticket.Account = userName;
            // Images is set to the trimmed card ID.
            ticket.Images = ticket.Id;
            return true;
        }

        private void FeeInputChanged(object sender, EventArgs e)
        {
            RecalculateFee();
        }

        private void CardId_TextChanged(object sender, EventArgs e)
        {
            LookupSmartCardStt();
        }

        private void LookupSmartCardStt()
        {
            if (!smartCardSttLookupEnabled) return;

            string cardId = txtId.Text.Trim();
            // Only 8-character IDs are looked up; any other length clears the sequence number and
            // the remembered ID, so typing partial IDs never queries.
            if (cardId.Length != 8)
            {
                lastLookedUpCardId = string.Empty;
                txtStt.Clear();
                txtStt.BackColor = System.Drawing.SystemColors.Window;
                return;
            }

            // Skips repeated TextChanged events for the same ID, ignoring case. The ID is stored
            // before the query, so a failed lookup is not retried until the ID changes.
            if (string.Equals(lastLookedUpCardId, cardId, StringComparison.OrdinalIgnoreCase)) return;
            lastLookedUpCardId = cardId;
            try
            {
                int stt;
                if (SmartCardProcess.TryGetIdentifyByCardId(cardId, out stt))
                {
                    txtStt.Text = stt.ToString(CultureInfo.InvariantCulture);
                    // A green tint marks a found sequence number; MistyRose marks not found or an
                    // exception.
                    txtStt.BackColor = System.Drawing.Color.FromArgb(232, 245, 233);
                }
                else
                {
                    txtStt.Clear();
                    txtStt.BackColor = System.Drawing.Color.MistyRose;
                }
            }
            catch
            {
                txtStt.Clear();
                txtStt.BackColor = System.Drawing.Color.MistyRose;
            }
        }

        private void RecalculateFee()
        {
            // An end date on or before the start date counts as incomplete input.
            if (!automaticFeeCalculation || cboPart.SelectedValue == null || dtEnd.Value.Date <= dtStart.Value.Date)
            {
                if (automaticFeeCalculation) txtAmount.Text = "0";
                return;
            }

            decimal fee = PartMonthlyFeeCalculator.CalculateFee(cboPart.SelectedValue.ToString(), dtStart.Value.Date, dtEnd.Value.Date);
            // Format "0" rounds to a whole number with no grouping, so 1234567.8 is shown as
            // "1234568".
            txtAmount.Text = fee.ToString("0", CultureInfo.InvariantCulture);
        }

        public void SetCardId(string cardId)
        {
            txtId.Text = cardId;
            // Selecting the whole text lets the next keystroke replace it; setting Text has
            // already triggered the card lookup.
            txtId.Focus();
            txtId.SelectAll();
        }

        public void FocusCardId()
        {
            txtId.Focus();
        }
    }
}
