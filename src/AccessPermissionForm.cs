/*
 * Manages staff roles and the features each role may use, inside a feature host supplied by the
 * base form. Roles are created, renamed and deleted on one tab and listed in a grid, while the
 * other tab pairs a role drop-down with a two-level checkbox tree of feature codes. The tree is
 * built from supplied menu groups or, when none are given, pruned from the designer's built-in
 * tree. LoadRoles rebinds both the drop-down and the grid and then refreshes the tick marks. The
 * shared _loading flag stops the change and check handlers from reacting while the code itself
 * changes selections or checkboxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LorveLio
{
    public class AccessPermissionForm : LegacyFeatureFormBase
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Latest role table from FunctionalProcess.getfunctional; the drop-down reads it through a
        /// filtered view, and the grid gets a copy of it.
        /// </summary>
        private DataTable _roles;
        /// <summary>
        /// Re-entrancy guard shared by the grid, drop-down and tree handlers. While it is true
        /// those handlers do nothing, so rebinding data or setting Checked from code does not start
        /// another reload or cascade.
        /// </summary>
        private bool _loading;
        /// <summary>
        /// Optional menu groups. When it is null or empty, the permission tree is pruned from the
        /// designer nodes instead.
        /// </summary>
        private readonly IList<PermissionGroupDefinition> _menuDefinitions;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel24;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private System.Windows.Forms.TreeView treeViewSec;
        private DevComponents.DotNetBar.ButtonX btLuuSec;
        private System.Windows.Forms.ComboBox cbTaiKhoan;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabControl tabRoleManagement;
        private System.Windows.Forms.TabPage tabPermissions;
        private System.Windows.Forms.TabPage tabCreateRole;
        private System.Windows.Forms.Panel pnlRoleEditor;
        private System.Windows.Forms.Label lblRoleCode;
        private System.Windows.Forms.TextBox txtRoleCode;
        private System.Windows.Forms.Label lblRoleName;
        private System.Windows.Forms.TextBox txtRoleName;
        private System.Windows.Forms.Button btnCreateRole;
        private System.Windows.Forms.Button btnNewRole;
        private System.Windows.Forms.Button btnUpdateRole;
        private System.Windows.Forms.Button btnDeleteRole;
        private System.Windows.Forms.Label lblCreateRoleHelp;
        private System.Windows.Forms.DataGridView gridRoles;
        private DevComponents.DotNetBar.TabItem tabPhanQuyenTruyCap;

        public AccessPermissionForm()
            : this(null)
        {
        }

        /// <summary>
        /// Order matters here. The tree must exist before LoadRoles ticks it, and handlers are
        /// attached before LoadRoles, whose own _loading guard keeps the rebinding from firing them
        /// early.
        /// </summary>
        internal AccessPermissionForm(IList<PermissionGroupDefinition> menuDefinitions)
        {
            _menuDefinitions = menuDefinitions;
            InitializeComponent();

            // In the designer the constructor stops here, so no data access or tree rebuilding
            // runs while the form is being drawn for editing.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;

            ConfigureDesignerFeature("Phân quyền truy cập", "tabControlPanel24");
            PreparePermissionTree(_menuDefinitions);
            treeViewSec.AfterCheck += treeViewSec_AfterCheck;
            cbTaiKhoan.SelectedValueChanged += cbTaiKhoan_SelectedValueChanged;
            btLuuSec.Click += btLuuSec_Click;
            btnCreateRole.Click += btnCreateRole_Click;
            btnNewRole.Click += btnNewRole_Click;
            btnUpdateRole.Click += btnUpdateRole_Click;
            btnDeleteRole.Click += btnDeleteRole_Click;
            gridRoles.SelectionChanged += gridRoles_SelectionChanged;
            LoadRoles();
        }

        /// <summary>
        /// Without menu groups, the designer tree is kept but cut down to children whose normalized
        /// tag is in AppPermissionService.FeatureCodes.Values, matched ignoring case.
        /// </summary>
        private void PreparePermissionTree(IList<PermissionGroupDefinition> menuDefinitions)
        {
            if (menuDefinitions != null && menuDefinitions.Count > 0)
            {
                BuildTreeFromMenu(menuDefinitions);
                return;
            }

            HashSet<string> codes = new HashSet<string>(AppPermissionService.FeatureCodes.Values, StringComparer.OrdinalIgnoreCase);
            treeViewSec.BeginUpdate();
            try
            {
                // Roots and children are copied to arrays first, because removing nodes from the
                // live collection while looping over it would disturb the loop.
                TreeNode[] roots = new TreeNode[treeViewSec.Nodes.Count];
                treeViewSec.Nodes.CopyTo(roots, 0);

                foreach (TreeNode root in roots)
                {
                    // A top-level node with no children is dropped outright, so only grouped
                    // checkboxes remain. A group is also dropped once every child in it has been
                    // pruned.
                    if (root.Nodes.Count == 0)
                    {
                        treeViewSec.Nodes.Remove(root);
                        continue;
                    }

                    TreeNode[] children = new TreeNode[root.Nodes.Count];
                    root.Nodes.CopyTo(children, 0);
                    foreach (TreeNode child in children)
                    {
                        string code = NormalizeCode(child.Tag);
                        if (!codes.Contains(code))
                            root.Nodes.Remove(child);
                    }

                    if (root.Nodes.Count == 0)
                        treeViewSec.Nodes.Remove(root);
                }

                // Display names are replaced only on this path; trees built from menu groups keep
                // the names given by the menu.
                RenamePermissionNodes();
                treeViewSec.ExpandAll();
            }
            finally
            {
                treeViewSec.EndUpdate();
            }
        }

        /// <summary>
        /// Rebuilds the tree from scratch with one root per menu group. Items that share a code,
        /// compared ignoring case, become a single child. For example, two items with code "42"
        /// named "A" and "B" produce one node "A / B" tagged "42".
        /// </summary>
        private void BuildTreeFromMenu(IEnumerable<PermissionGroupDefinition> menuDefinitions)
        {
            treeViewSec.BeginUpdate();
            try
            {
                treeViewSec.Nodes.Clear();
                foreach (PermissionGroupDefinition group in menuDefinitions)
                {
                    // Group nodes are tagged "group". Only children are ever read for codes, so
                    // this tag never reaches the saved permissions.
                    TreeNode groupNode = new TreeNode(group.Name)
                    {
                        Tag = "group"
                    };

                    foreach (var permissionGroup in group.Items.GroupBy(item => item.Code, StringComparer.OrdinalIgnoreCase))
                    {
                        string permissionName = string.Join(" / ", permissionGroup.Select(item => item.Name).Distinct(StringComparer.OrdinalIgnoreCase));
                        groupNode.Nodes.Add(new TreeNode(permissionName)
                        {
                            Name = "permission_" + permissionGroup.Key,
                            Tag = permissionGroup.Key
                        });
                    }

                    // A group with no items adds no empty root.
                    if (groupNode.Nodes.Count > 0)
                        treeViewSec.Nodes.Add(groupNode);
                }

                treeViewSec.ExpandAll();
            }
            finally
            {
                treeViewSec.EndUpdate();
            }
        }

        private void RenamePermissionNodes()
        {
            RenameNode("11", "Thông tin nhân sự");
            RenameNode("21", "Thống kê doanh thu và hóa đơn điện tử");
            RenameNode("22", "Các công thức tính tiền");
            RenameNode("31", "Quản lý loại xe");
            RenameNode("32", "Quản lý và import thẻ xe");
            RenameNode("41", "Nhật ký vé tháng");
            RenameNode("42", "Quản lý và import vé tháng");
            RenameNode("43", "Gia hạn vé tháng");
            RenameNode("44", "Mất thẻ tháng / Đổi mã thẻ");
            RenameNode("51", "Cấu hình kết nối và hiển thị");
            RenameNode("55", "Cấu hình hóa đơn");
            RenameNode("52", "Quản lý thu tiền xe");
            RenameNode("53", "Phân quyền truy cập");
            RenameNode("54", "Nhật ký hệ thống");
            RenameNode("61", "Chỉnh sửa thông tin ra vào");
            RenameNode("62", "Tra cứu vào ra");
            RenameNode("63", "Tra cứu vào ra vé tháng");
        }

        /// <summary>
        /// Only second-level nodes are searched, and every child whose normalized tag matches has
        /// its text replaced, so duplicate codes are all renamed.
        /// </summary>
        private void RenameNode(string code, string text)
        {
            foreach (TreeNode root in treeViewSec.Nodes)
                foreach (TreeNode child in root.Nodes)
                    if (string.Equals(NormalizeCode(child.Tag), code, StringComparison.OrdinalIgnoreCase))
                        child.Text = text;
        }

        /// <summary>
        /// Reloads roles and restores the selection to selectedRoleId if it is given and still
        /// present. Otherwise the drop-down keeps its default and the grid falls back to its first
        /// row.
        /// </summary>
        private void LoadRoles(string selectedRoleId = null)
        {
            _loading = true;
            try
            {
                _roles = FunctionalProcess.getfunctional();
                if (_roles == null)
                {
                    // On a failed load the method returns from inside the try block. The finally
                    // block still clears _loading, but the tree is not refreshed.
                    MessageBox.Show(this, "Không tải được danh sách vai trò.", "Phân quyền", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                DataView permissionRoles = new DataView(_roles);
                // Rows whose ID is 'Ad' are hidden from the permission drop-down only. The grid is
                // bound to a separate copy of the whole table, so its sorting or filtering does
                // not affect the drop-down's view.
                permissionRoles.RowFilter = "ID <> 'Ad'";
                cbTaiKhoan.DataSource = permissionRoles;
                cbTaiKhoan.DisplayMember = "Name";
                cbTaiKhoan.ValueMember = "ID";
                GridViewPerformance.Bind(gridRoles, _roles.Copy());
                if (gridRoles.Columns["ID"] != null) gridRoles.Columns["ID"].HeaderText = "Mã chức vụ";
                if (gridRoles.Columns["Name"] != null) gridRoles.Columns["Name"].HeaderText = "Tên chức vụ";
                if (gridRoles.Columns["Sec"] != null) gridRoles.Columns["Sec"].Visible = false;
                if (!string.IsNullOrWhiteSpace(selectedRoleId)) cbTaiKhoan.SelectedValue = selectedRoleId;
                SelectRoleInGrid(selectedRoleId);
            }
            finally
            {
                _loading = false;
            }
            // This runs once the guard is cleared, because the SelectedValueChanged events raised
            // while rebinding were ignored.
            LoadSelectedRolePermissions();
        }

        /// <summary>
        /// With no rows, the editor switches to new-role mode. Otherwise the matching row, or the
        /// first row, is selected. PopulateRoleEditor is called directly because SelectionChanged
        /// is ignored while _loading is set.
        /// </summary>
        private void SelectRoleInGrid(string roleId)
        {
            if (gridRoles.Rows.Count == 0)
            {
                BeginNewRole();
                return;
            }

            DataGridViewRow selected = null;
            foreach (DataGridViewRow row in gridRoles.Rows)
            {
                if (!string.IsNullOrWhiteSpace(roleId) && string.Equals(Convert.ToString(row.Cells["ID"].Value), roleId, StringComparison.OrdinalIgnoreCase))
                {
                    selected = row;
                    break;
                }
            }

            if (selected == null) selected = gridRoles.Rows[0];
            selected.Selected = true;
            gridRoles.CurrentCell = selected.Cells["ID"];
            PopulateRoleEditor(selected);
        }

        private void gridRoles_SelectionChanged(object sender, EventArgs e)
        {
            if (_loading || gridRoles.CurrentRow == null) return;
            PopulateRoleEditor(gridRoles.CurrentRow);
        }

        /// <summary>
        /// Selecting an existing role locks the code field, since the code identifies the role in
        /// update and delete. Only Update and Delete stay enabled.
        /// </summary>
        private void PopulateRoleEditor(DataGridViewRow row)
        {
            if (row == null || row.IsNewRow) return;
            txtRoleCode.Text = Convert.ToString(row.Cells["ID"].Value);
            txtRoleName.Text = Convert.ToString(row.Cells["Name"].Value);
            txtRoleCode.ReadOnly = true;
            btnCreateRole.Enabled = false;
            btnUpdateRole.Enabled = true;
            btnDeleteRole.Enabled = true;
        }

        private void btnNewRole_Click(object sender, EventArgs e)
        {
            BeginNewRole();
        }

        /// <summary>
        /// Clears the grid selection and editor fields and enables only Create, so Update and
        /// Delete cannot act on a stale code.
        /// </summary>
        private void BeginNewRole()
        {
            gridRoles.ClearSelection();
            txtRoleCode.ReadOnly = false;
            txtRoleCode.Clear();
            txtRoleName.Clear();
            btnCreateRole.Enabled = true;
            btnUpdateRole.Enabled = false;
            btnDeleteRole.Enabled = false;
            txtRoleCode.Focus();
        }

        /// <summary>
        /// The code is trimmed and uppercased before checking. For example, " kt2 " becomes "KT2"
        /// and passes, while "A", or any letter outside A–Z, fails the pattern.
        /// </summary>
        private void btnCreateRole_Click(object sender, EventArgs e)
        {
            string roleCode = (txtRoleCode.Text ?? string.Empty).Trim().ToUpperInvariant();
            string roleName = (txtRoleName.Text ?? string.Empty).Trim();

            if (!System.Text.RegularExpressions.Regex.IsMatch(roleCode, "^[A-Z0-9]{2,10}$"))
            {
                MessageBox.Show(this,
                    "Mã chức vụ phải có từ 2 đến 10 ký tự, chỉ gồm chữ không dấu và số.\r\nVí dụ: BV, KT2, QUANLY.",
                    "Mã chức vụ chưa hợp lệ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtRoleCode.Focus();
                return;
            }

            // "AD" is refused in any letter case, even though it matches the pattern.
            if (string.Equals(roleCode, "AD", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show(this, "Mã AD được dành riêng cho tài khoản Admin.", "Mã chức vụ chưa hợp lệ",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtRoleCode.Focus();
                return;
            }

            // The name length is measured after trimming, so a name of blanks around one character
            // is rejected.
            if (roleName.Length < 2 || roleName.Length > 50)
            {
                MessageBox.Show(this, "Tên chức vụ phải có từ 2 đến 50 ký tự.", "Tên chức vụ chưa hợp lệ",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtRoleName.Focus();
                return;
            }

            try
            {
                // The code and the name are checked together; a clash in either one blocks
                // creation before any insert is tried.
                if (FunctionalProcess.functionalExists(roleCode, roleName))
                {
                    MessageBox.Show(this, "Mã hoặc tên chức vụ đã tồn tại.", "Không thể tạo chức vụ",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (!FunctionalProcess.createFunctional(roleCode, roleName))
                {
                    MessageBox.Show(this, "Không thể tạo chức vụ. Vui lòng thử lại.", "Tạo chức vụ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                UserActivityLogger.Write("Tạo chức vụ", "Phân quyền truy cập", "Đã tạo chức vụ " + roleName + " (" + roleCode + ")");
                txtRoleCode.Clear();
                txtRoleName.Clear();
                // Reloading with the new code selects it in both controls, and the view switches
                // to the permissions tab so features can be ticked and saved next.
                LoadRoles(roleCode);
                tabRoleManagement.SelectedTab = tabPermissions;
                MessageBox.Show(this, "Đã tạo chức vụ “" + roleName + "”.\r\nHãy tích các chức năng được phép và nhấn Lưu.",
                    "Tạo chức vụ thành công", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Không thể tạo chức vụ.\r\n" + ex.Message, "Tạo chức vụ",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The code comes from the read-only field filled by PopulateRoleEditor, so only the name
        /// changes. Name rules match creation, but the uniqueness check leaves out this role
        /// itself.
        /// </summary>
        private void btnUpdateRole_Click(object sender, EventArgs e)
        {
            string roleCode = (txtRoleCode.Text ?? string.Empty).Trim();
            string roleName = (txtRoleName.Text ?? string.Empty).Trim();
            if (string.IsNullOrWhiteSpace(roleCode)) return;
            if (roleName.Length < 2 || roleName.Length > 50)
            {
                MessageBox.Show(this, "Tên chức vụ phải có từ 2 đến 50 ký tự.", "Tên chức vụ chưa hợp lệ",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtRoleName.Focus();
                return;
            }

            try
            {
                if (FunctionalProcess.functionalNameExistsForOther(roleCode, roleName))
                {
                    MessageBox.Show(this, "Tên chức vụ đã được sử dụng.", "Không thể cập nhật",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (!FunctionalProcess.updateFunctionalName(roleCode, roleName))
                {
                    MessageBox.Show(this, "Không thể cập nhật chức vụ.", "Cập nhật chức vụ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                UserActivityLogger.Write("Cập nhật chức vụ", "Phân quyền truy cập", "Đã cập nhật chức vụ " + roleName + " (" + roleCode + ")");
                LoadRoles(roleCode);
                MessageBox.Show(this, "Đã cập nhật chức vụ.", "Cập nhật chức vụ",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Không thể cập nhật chức vụ.\r\n" + ex.Message, "Cập nhật chức vụ",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDeleteRole_Click(object sender, EventArgs e)
        {
            string roleCode = (txtRoleCode.Text ?? string.Empty).Trim();
            string roleName = (txtRoleName.Text ?? string.Empty).Trim();
            if (string.IsNullOrWhiteSpace(roleCode)) return;

            try
            {
                // A negative count means the usage check itself failed, and deletion stops. Any
                // positive count refuses deletion and reports how many staff still hold the role.
                int usageCount = FunctionalProcess.countUsersByFunctional(roleCode);
                if (usageCount < 0)
                {
                    MessageBox.Show(this, "Không kiểm tra được nhân viên đang sử dụng chức vụ.", "Không thể xóa",
                        MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                }
                if (usageCount > 0)
                {
                    MessageBox.Show(this, "Không thể xóa vì đang có " + usageCount + " nhân viên sử dụng chức vụ này.\r\nHãy chuyển chức vụ của các nhân viên trước.",
                        "Chức vụ đang được sử dụng", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The confirmation defaults to No, so pressing Enter does not delete.
                if (MessageBox.Show(this, "Bạn có chắc chắn muốn xóa chức vụ “" + roleName + "” không?", "Xác nhận xóa chức vụ",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;

                if (!FunctionalProcess.deleteFunctional(roleCode))
                {
                    MessageBox.Show(this, "Không thể xóa chức vụ.", "Xóa chức vụ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                UserActivityLogger.Write("Xóa chức vụ", "Phân quyền truy cập", "Đã xóa chức vụ " + roleName + " (" + roleCode + ")");
                // LoadRoles selects the first remaining row; BeginNewRole then clears that, so the
                // editor does not show a role nobody picked.
                LoadRoles();
                BeginNewRole();
                MessageBox.Show(this, "Đã xóa chức vụ.", "Xóa chức vụ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Không thể xóa chức vụ.\r\n" + ex.Message, "Xóa chức vụ",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cbTaiKhoan_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!_loading) LoadSelectedRolePermissions();
        }

        /// <summary>
        /// Ticks each child whose normalized tag is among the role's saved codes. A root is ticked
        /// only when it has children and all of them are ticked. For example, saved codes holding
        /// 11 but not 12 tick the 11 node and leave its group unticked.
        /// </summary>
        private void LoadSelectedRolePermissions()
        {
            string roleId = cbTaiKhoan.SelectedValue == null ? string.Empty : cbTaiKhoan.SelectedValue.ToString();
            string savedCodes = FunctionalProcess.getFunctionalSec(roleId);
            HashSet<string> selectedCodes = AppPermissionService.ParseCodes(savedCodes);

            // Setting Checked raises AfterCheck for every node, so the guard keeps those events
            // from cascading to parents or children.
            _loading = true;
            treeViewSec.BeginUpdate();
            try
            {
                foreach (TreeNode root in treeViewSec.Nodes)
                {
                    foreach (TreeNode child in root.Nodes)
                        child.Checked = selectedCodes.Contains(NormalizeCode(child.Tag));
                    root.Checked = root.Nodes.Count > 0 && root.Nodes.Cast<TreeNode>().All(node => node.Checked);
                }
            }
            finally
            {
                treeViewSec.EndUpdate();
                _loading = false;
            }
        }

        /// <summary>
        /// Ticking a group sets all its children to the same state. Ticking a child recomputes its
        /// parent as ticked only when every sibling is ticked. The guard stops the Checked changes
        /// made here from re-entering this handler.
        /// </summary>
        private void treeViewSec_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (_loading || e.Node == null) return;

            _loading = true;
            try
            {
                if (e.Node.Nodes.Count > 0)
                {
                    foreach (TreeNode child in e.Node.Nodes)
                        child.Checked = e.Node.Checked;
                }
                else if (e.Node.Parent != null)
                {
                    e.Node.Parent.Checked = e.Node.Parent.Nodes.Cast<TreeNode>().All(node => node.Checked);
                }
            }
            finally
            {
                _loading = false;
            }
        }

        /// <summary>
        /// Only ticked children are saved; group checkboxes carry no code of their own. A blank
        /// role ID saves nothing.
        /// </summary>
        private void btLuuSec_Click(object sender, EventArgs e)
        {
            string roleId = cbTaiKhoan.SelectedValue == null ? string.Empty : cbTaiKhoan.SelectedValue.ToString();
            if (string.IsNullOrWhiteSpace(roleId)) return;

            IEnumerable<string> codes = treeViewSec.Nodes.Cast<TreeNode>()
                .SelectMany(root => root.Nodes.Cast<TreeNode>())
                .Where(child => child.Checked)
                .Select(child => NormalizeCode(child.Tag));

            // AppPermissionService builds the stored string, and FunctionalProcess.updateSec
            // writes it for the selected role.
            string serialized = AppPermissionService.SerializeCodes(codes);
            if (!FunctionalProcess.updateSec(roleId, serialized))
            {
                MessageBox.Show(this, "Không thể lưu quyền. Vui lòng thử lại.", "Phân quyền", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The log entry and the message use the role's display name from the drop-down, not
            // its ID.
            UserActivityLogger.Write("Cập nhật phân quyền", "Phân quyền truy cập", "Đã cập nhật quyền cho vai trò " + cbTaiKhoan.Text);
            MessageBox.Show(this, "Đã lưu quyền cho vai trò “" + cbTaiKhoan.Text + "”.\r\nQuyền mới có hiệu lực từ lần đăng nhập tiếp theo.",
                "Phân quyền", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Trims spaces, then semicolons at either end. For example, ";11" becomes "11", ";;"
        /// becomes an empty string and a null tag gives an empty string.
        /// </summary>
        private static string NormalizeCode(object tag)
        {
            return (tag == null ? string.Empty : tag.ToString()).Trim().Trim(';');
        }

        /// <summary>
        /// Releases the designer container, which holds the tab item created with it, before the
        /// base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Thông tin nhân sự");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Dò bảng chấm công");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Quản lý nhân sự", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Xem thống kê");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Điều chỉnh công thức tính tiền");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Quản lý doanh thu", new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5});
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Quản lý loại xe");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Quản lý thẻ xe");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Kích hoạt thẻ");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Quản lý thẻ xe - loại xe", new System.Windows.Forms.TreeNode[] {
            treeNode7,
            treeNode8,
            treeNode9});
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Nhật ký vé tháng");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Cập nhật thông tin vé tháng");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Gia hạn vé tháng");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Mất thẻ tháng");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Kích hoạt vé tháng");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Quản lý vé tháng", new System.Windows.Forms.TreeNode[] {
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15});
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Cấu hình cơ bản");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Quản lý tiền thu");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("Phân quyền truy cập");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("Nhật ký hệ thống");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("Quản lý hệ thống", new System.Windows.Forms.TreeNode[] {
            treeNode17,
            treeNode18,
            treeNode19,
            treeNode20});
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("Thiết lập ra vào");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Tra cứu ra vào");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("Tra cứu ra vào vé tháng");
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("Xem hộp đen");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("Quản lý xe vào ra", new System.Windows.Forms.TreeNode[] {
            treeNode22,
            treeNode23,
            treeNode24,
            treeNode25});
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("Lưu mất thẻ");
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("Xem báo cáo F7");
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControlPanel24 = new DevComponents.DotNetBar.TabControlPanel();
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.tabRoleManagement = new System.Windows.Forms.TabControl();
            this.tabPermissions = new System.Windows.Forms.TabPage();
            this.treeViewSec = new System.Windows.Forms.TreeView();
            this.btLuuSec = new DevComponents.DotNetBar.ButtonX();
            this.cbTaiKhoan = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabCreateRole = new System.Windows.Forms.TabPage();
            this.gridRoles = new System.Windows.Forms.DataGridView();
            this.pnlRoleEditor = new System.Windows.Forms.Panel();
            this.lblCreateRoleHelp = new System.Windows.Forms.Label();
            this.btnDeleteRole = new System.Windows.Forms.Button();
            this.btnUpdateRole = new System.Windows.Forms.Button();
            this.btnCreateRole = new System.Windows.Forms.Button();
            this.btnNewRole = new System.Windows.Forms.Button();
            this.txtRoleName = new System.Windows.Forms.TextBox();
            this.lblRoleName = new System.Windows.Forms.Label();
            this.txtRoleCode = new System.Windows.Forms.TextBox();
            this.lblRoleCode = new System.Windows.Forms.Label();
            this.tabPhanQuyenTruyCap = new DevComponents.DotNetBar.TabItem(this.components);
            this.featureHost.SuspendLayout();
            this.featureHeader.SuspendLayout();
            this.tabControlPanel24.SuspendLayout();
            this.groupPanel5.SuspendLayout();
            this.tabRoleManagement.SuspendLayout();
            this.tabPermissions.SuspendLayout();
            this.tabCreateRole.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRoles)).BeginInit();
            this.pnlRoleEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // featureHost
            // 
            this.featureHost.Controls.Add(this.tabControlPanel24);
            this.featureHost.Location = new System.Drawing.Point(0, 64);
            this.featureHost.Size = new System.Drawing.Size(1184, 637);
            // 
            // tabControlPanel24
            // 
            this.tabControlPanel24.Controls.Add(this.groupPanel5);
            this.tabControlPanel24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel24.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel24.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.tabControlPanel24.Location = new System.Drawing.Point(8, 8);
            this.tabControlPanel24.Name = "tabControlPanel24";
            this.tabControlPanel24.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel24.Size = new System.Drawing.Size(1168, 621);
            this.tabControlPanel24.Style.BackColor1.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel24.Style.BackColor2.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel24.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel24.Style.BorderColor.Color = System.Drawing.Color.FromArgb(211, 220, 230);
            this.tabControlPanel24.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel24.Style.GradientAngle = 90;
            this.tabControlPanel24.TabIndex = 9;
            this.tabControlPanel24.TabItem = this.tabPhanQuyenTruyCap;
            // 
            // groupPanel5
            // 
            this.groupPanel5.BackColor = System.Drawing.Color.White;
            this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel5.Controls.Add(this.tabRoleManagement);
            this.groupPanel5.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel5.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.groupPanel5.Location = new System.Drawing.Point(1, 1);
            this.groupPanel5.Name = "groupPanel5";
            this.groupPanel5.Size = new System.Drawing.Size(1166, 619);
            this.groupPanel5.Style.BackColor = System.Drawing.Color.White;
            this.groupPanel5.Style.BackColor2 = System.Drawing.Color.White;
            this.groupPanel5.Style.BackColorGradientAngle = 90;
            this.groupPanel5.Style.BorderBottomWidth = 1;
            this.groupPanel5.Style.BorderColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.groupPanel5.Style.BorderLeftWidth = 1;
            this.groupPanel5.Style.BorderRightWidth = 1;
            this.groupPanel5.Style.BorderTopWidth = 1;
            this.groupPanel5.Style.CornerDiameter = 5;
            this.groupPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel5.Style.TextColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.groupPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.TabIndex = 51;
            // 
            // tabRoleManagement
            // 
            this.tabRoleManagement.Controls.Add(this.tabPermissions);
            this.tabRoleManagement.Controls.Add(this.tabCreateRole);
            this.tabRoleManagement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabRoleManagement.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabRoleManagement.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.tabRoleManagement.ItemSize = new System.Drawing.Size(120, 34);
            this.tabRoleManagement.Location = new System.Drawing.Point(0, 0);
            this.tabRoleManagement.Name = "tabRoleManagement";
            this.tabRoleManagement.SelectedIndex = 0;
            this.tabRoleManagement.Size = new System.Drawing.Size(1166, 619);
            this.tabRoleManagement.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabRoleManagement.TabIndex = 0;
            // 
            // tabPermissions
            // 
            this.tabPermissions.BackColor = System.Drawing.Color.White;
            this.tabPermissions.Controls.Add(this.treeViewSec);
            this.tabPermissions.Controls.Add(this.btLuuSec);
            this.tabPermissions.Controls.Add(this.cbTaiKhoan);
            this.tabPermissions.Controls.Add(this.label3);
            this.tabPermissions.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.tabPermissions.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tabPermissions.Location = new System.Drawing.Point(4, 38);
            this.tabPermissions.Name = "tabPermissions";
            this.tabPermissions.Padding = new System.Windows.Forms.Padding(20);
            this.tabPermissions.Size = new System.Drawing.Size(1158, 577);
            this.tabPermissions.TabIndex = 0;
            this.tabPermissions.Text = "Phân quyền theo chức vụ";
            // 
            // treeViewSec
            // 
            this.treeViewSec.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewSec.BackColor = System.Drawing.Color.White;
            this.treeViewSec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewSec.CheckBoxes = true;
            this.treeViewSec.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.treeViewSec.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.treeViewSec.FullRowSelect = true;
            this.treeViewSec.HideSelection = false;
            this.treeViewSec.ItemHeight = 25;
            this.treeViewSec.Location = new System.Drawing.Point(44, 88);
            this.treeViewSec.Name = "treeViewSec";
            treeNode1.Name = "TTNS";
            treeNode1.Tag = ";11";
            treeNode1.Text = "Thông tin nhân sự";
            treeNode2.Name = "DBCC";
            treeNode2.Tag = ";12";
            treeNode2.Text = "Dò bảng chấm công";
            treeNode3.Name = "QLNS";
            treeNode3.Tag = ";;";
            treeNode3.Text = "Quản lý nhân sự";
            treeNode4.Name = "XTK";
            treeNode4.Tag = ";21";
            treeNode4.Text = "Xem thống kê";
            treeNode5.Name = "DCCTTT";
            treeNode5.Tag = ";22";
            treeNode5.Text = "Điều chỉnh công thức tính tiền";
            treeNode6.Name = "QLDT";
            treeNode6.Tag = ";;";
            treeNode6.Text = "Quản lý doanh thu";
            treeNode7.Name = "QLTT";
            treeNode7.Tag = ";31";
            treeNode7.Text = "Quản lý loại xe";
            treeNode8.Name = "QLLX";
            treeNode8.Tag = ";32";
            treeNode8.Text = "Quản lý thẻ xe";
            treeNode9.Name = "KHT";
            treeNode9.Tag = ";33";
            treeNode9.Text = "Kích hoạt thẻ";
            treeNode10.Name = "QLTX";
            treeNode10.Tag = ";;";
            treeNode10.Text = "Quản lý thẻ xe - loại xe";
            treeNode11.Name = "NKVT";
            treeNode11.Tag = ";41";
            treeNode11.Text = "Nhật ký vé tháng";
            treeNode12.Name = "CSTTVT";
            treeNode12.Tag = ";42";
            treeNode12.Text = "Cập nhật thông tin vé tháng";
            treeNode13.Name = "TCVT";
            treeNode13.Tag = ";43";
            treeNode13.Text = "Gia hạn vé tháng";
            treeNode14.Name = "MVT";
            treeNode14.Tag = ";44";
            treeNode14.Text = "Mất thẻ tháng";
            treeNode15.Name = "KTVT";
            treeNode15.Tag = ";45";
            treeNode15.Text = "Kích hoạt vé tháng";
            treeNode16.Name = "QLVT";
            treeNode16.Tag = ";;";
            treeNode16.Text = "Quản lý vé tháng";
            treeNode17.Name = "CHCB";
            treeNode17.Tag = ";51";
            treeNode17.Text = "Cấu hình cơ bản";
            treeNode18.Name = "QLTT";
            treeNode18.Tag = ";52";
            treeNode18.Text = "Quản lý tiền thu";
            treeNode19.Name = "PQTC";
            treeNode19.Tag = ";53";
            treeNode19.Text = "Phân quyền truy cập";
            treeNode20.Name = "NKHT";
            treeNode20.Tag = ";54";
            treeNode20.Text = "Nhật ký hệ thống";
            treeNode21.Name = "QLHT";
            treeNode21.Tag = ";;";
            treeNode21.Text = "Quản lý hệ thống";
            treeNode22.Name = "TLRV";
            treeNode22.Tag = ";61";
            treeNode22.Text = "Thiết lập ra vào";
            treeNode23.Name = "TCRV";
            treeNode23.Tag = ";62";
            treeNode23.Text = "Tra cứu ra vào";
            treeNode24.Name = "TCRVVT";
            treeNode24.Tag = ";63";
            treeNode24.Text = "Tra cứu ra vào vé tháng";
            treeNode25.Name = "XHD";
            treeNode25.Tag = ";64";
            treeNode25.Text = "Xem hộp đen";
            treeNode26.Name = "QLXVR";
            treeNode26.Tag = ";;";
            treeNode26.Text = "Quản lý xe vào ra";
            treeNode27.Name = "LMT";
            treeNode27.Tag = ";7";
            treeNode27.Text = "Lưu mất thẻ";
            treeNode28.Name = "XBC";
            treeNode28.Tag = ";8";
            treeNode28.Text = "Xem báo cáo F7";
            this.treeViewSec.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode6,
            treeNode10,
            treeNode16,
            treeNode21,
            treeNode26,
            treeNode27,
            treeNode28});
            this.treeViewSec.Size = new System.Drawing.Size(1094, 411);
            this.treeViewSec.TabIndex = 43;
            // 
            // btLuuSec
            // 
            this.btLuuSec.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btLuuSec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btLuuSec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(165)))), ((int)(((byte)(164)))));
            this.btLuuSec.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(165)))), ((int)(((byte)(164)))));
            this.btLuuSec.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(155)))), ((int)(((byte)(154)))));
            this.btLuuSec.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(183)))), ((int)(((byte)(182)))));
            this.btLuuSec.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(173)))), ((int)(((byte)(172)))));
            this.btLuuSec.ColorScheme.ItemHotText = System.Drawing.Color.White;
            this.btLuuSec.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(147)))), ((int)(((byte)(146)))));
            this.btLuuSec.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(137)))), ((int)(((byte)(136)))));
            this.btLuuSec.ColorScheme.ItemPressedText = System.Drawing.Color.White;
            this.btLuuSec.ColorScheme.ItemText = System.Drawing.Color.White;
            this.btLuuSec.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btLuuSec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btLuuSec.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.btLuuSec.Location = new System.Drawing.Point(1004, 519);
            this.btLuuSec.Name = "btLuuSec";
            this.btLuuSec.Size = new System.Drawing.Size(134, 38);
            this.btLuuSec.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btLuuSec.TabIndex = 4;
            this.btLuuSec.Text = "Lưu";
            this.btLuuSec.TextColor = System.Drawing.Color.White;
            // 
            // cbTaiKhoan
            // 
            this.cbTaiKhoan.BackColor = System.Drawing.Color.White;
            this.cbTaiKhoan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbTaiKhoan.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbTaiKhoan.DropDownHeight = 220;
            this.cbTaiKhoan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTaiKhoan.DropDownWidth = 360;
            this.cbTaiKhoan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cbTaiKhoan.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cbTaiKhoan.FormattingEnabled = true;
            this.cbTaiKhoan.IntegralHeight = false;
            this.cbTaiKhoan.ItemHeight = 24;
            this.cbTaiKhoan.Location = new System.Drawing.Point(162, 25);
            this.cbTaiKhoan.Name = "cbTaiKhoan";
            this.cbTaiKhoan.Size = new System.Drawing.Size(360, 30);
            this.cbTaiKhoan.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label3.Location = new System.Drawing.Point(44, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 17);
            this.label3.TabIndex = 42;
            this.label3.Text = "Chọn chức vụ";
            // 
            // tabCreateRole
            // 
            this.tabCreateRole.BackColor = System.Drawing.Color.White;
            this.tabCreateRole.Controls.Add(this.gridRoles);
            this.tabCreateRole.Controls.Add(this.pnlRoleEditor);
            this.tabCreateRole.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.tabCreateRole.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tabCreateRole.Location = new System.Drawing.Point(4, 38);
            this.tabCreateRole.Name = "tabCreateRole";
            this.tabCreateRole.Padding = new System.Windows.Forms.Padding(24);
            this.tabCreateRole.Size = new System.Drawing.Size(1158, 577);
            this.tabCreateRole.TabIndex = 1;
            this.tabCreateRole.Text = "Tạo chức vụ";
            // 
            // gridRoles
            // 
            this.gridRoles.AllowUserToAddRows = false;
            this.gridRoles.AllowUserToDeleteRows = false;
            this.gridRoles.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(249)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.gridRoles.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridRoles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridRoles.BackgroundColor = System.Drawing.Color.White;
            this.gridRoles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridRoles.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridRoles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridRoles.ColumnHeadersHeight = 36;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridRoles.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridRoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRoles.EnableHeadersVisualStyles = false;
            this.gridRoles.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.gridRoles.GridColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.gridRoles.Location = new System.Drawing.Point(24, 234);
            this.gridRoles.MultiSelect = false;
            this.gridRoles.Name = "gridRoles";
            this.gridRoles.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridRoles.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridRoles.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.gridRoles.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gridRoles.RowTemplate.Height = 30;
            this.gridRoles.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gridRoles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridRoles.Size = new System.Drawing.Size(1110, 319);
            this.gridRoles.TabIndex = 6;
            // 
            // pnlRoleEditor
            // 
            this.pnlRoleEditor.BackColor = System.Drawing.Color.White;
            this.pnlRoleEditor.Controls.Add(this.lblCreateRoleHelp);
            this.pnlRoleEditor.Controls.Add(this.btnDeleteRole);
            this.pnlRoleEditor.Controls.Add(this.btnUpdateRole);
            this.pnlRoleEditor.Controls.Add(this.btnCreateRole);
            this.pnlRoleEditor.Controls.Add(this.btnNewRole);
            this.pnlRoleEditor.Controls.Add(this.txtRoleName);
            this.pnlRoleEditor.Controls.Add(this.lblRoleName);
            this.pnlRoleEditor.Controls.Add(this.txtRoleCode);
            this.pnlRoleEditor.Controls.Add(this.lblRoleCode);
            this.pnlRoleEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRoleEditor.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.pnlRoleEditor.Location = new System.Drawing.Point(24, 24);
            this.pnlRoleEditor.Name = "pnlRoleEditor";
            this.pnlRoleEditor.Size = new System.Drawing.Size(1110, 210);
            this.pnlRoleEditor.TabIndex = 0;
            // 
            // lblCreateRoleHelp
            // 
            this.lblCreateRoleHelp.AutoSize = true;
            this.lblCreateRoleHelp.BackColor = System.Drawing.Color.Transparent;
            this.lblCreateRoleHelp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblCreateRoleHelp.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblCreateRoleHelp.Location = new System.Drawing.Point(28, 28);
            this.lblCreateRoleHelp.Name = "lblCreateRoleHelp";
            this.lblCreateRoleHelp.Size = new System.Drawing.Size(557, 17);
            this.lblCreateRoleHelp.TabIndex = 5;
            this.lblCreateRoleHelp.Text = "Tạo chức vụ trước, sau đó chuyển sang tab Phân quyền để chọn các chức năng được s" +
    "ử dụng.";
            // 
            // btnDeleteRole
            // 
            this.btnDeleteRole.BackColor = System.Drawing.Color.FromArgb(196, 55, 66);
            this.btnDeleteRole.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteRole.FlatAppearance.BorderSize = 0;
            this.btnDeleteRole.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(196, 55, 66);
            this.btnDeleteRole.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(196, 55, 66);
            this.btnDeleteRole.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteRole.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnDeleteRole.ForeColor = System.Drawing.Color.White;
            this.btnDeleteRole.Location = new System.Drawing.Point(532, 154);
            this.btnDeleteRole.Name = "btnDeleteRole";
            this.btnDeleteRole.Size = new System.Drawing.Size(150, 40);
            this.btnDeleteRole.TabIndex = 6;
            this.btnDeleteRole.Text = "Xóa";
            this.btnDeleteRole.UseVisualStyleBackColor = false;
            // 
            // btnUpdateRole
            // 
            this.btnUpdateRole.BackColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btnUpdateRole.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdateRole.FlatAppearance.BorderSize = 0;
            this.btnUpdateRole.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btnUpdateRole.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btnUpdateRole.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateRole.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnUpdateRole.ForeColor = System.Drawing.Color.White;
            this.btnUpdateRole.Location = new System.Drawing.Point(364, 154);
            this.btnUpdateRole.Name = "btnUpdateRole";
            this.btnUpdateRole.Size = new System.Drawing.Size(150, 40);
            this.btnUpdateRole.TabIndex = 5;
            this.btnUpdateRole.Text = "Cập nhật";
            this.btnUpdateRole.UseVisualStyleBackColor = false;
            // 
            // btnCreateRole
            // 
            this.btnCreateRole.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnCreateRole.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateRole.FlatAppearance.BorderSize = 0;
            this.btnCreateRole.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnCreateRole.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnCreateRole.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateRole.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnCreateRole.ForeColor = System.Drawing.Color.White;
            this.btnCreateRole.Location = new System.Drawing.Point(196, 154);
            this.btnCreateRole.Name = "btnCreateRole";
            this.btnCreateRole.Size = new System.Drawing.Size(150, 40);
            this.btnCreateRole.TabIndex = 4;
            this.btnCreateRole.Text = "Tạo chức vụ";
            this.btnCreateRole.UseVisualStyleBackColor = false;
            // 
            // btnNewRole
            // 
            this.btnNewRole.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.btnNewRole.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNewRole.FlatAppearance.BorderSize = 0;
            this.btnNewRole.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.btnNewRole.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.btnNewRole.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewRole.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnNewRole.ForeColor = System.Drawing.Color.White;
            this.btnNewRole.Location = new System.Drawing.Point(28, 154);
            this.btnNewRole.Name = "btnNewRole";
            this.btnNewRole.Size = new System.Drawing.Size(150, 40);
            this.btnNewRole.TabIndex = 4;
            this.btnNewRole.Text = "Mới";
            this.btnNewRole.UseVisualStyleBackColor = false;
            // 
            // txtRoleName
            // 
            this.txtRoleName.BackColor = System.Drawing.Color.White;
            this.txtRoleName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRoleName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtRoleName.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtRoleName.Location = new System.Drawing.Point(160, 120);
            this.txtRoleName.MaxLength = 50;
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.Size = new System.Drawing.Size(360, 27);
            this.txtRoleName.TabIndex = 3;
            // 
            // lblRoleName
            // 
            this.lblRoleName.AutoSize = true;
            this.lblRoleName.BackColor = System.Drawing.Color.Transparent;
            this.lblRoleName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblRoleName.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblRoleName.Location = new System.Drawing.Point(28, 124);
            this.lblRoleName.Name = "lblRoleName";
            this.lblRoleName.Size = new System.Drawing.Size(76, 17);
            this.lblRoleName.TabIndex = 2;
            this.lblRoleName.Text = "Tên chức vụ";
            // 
            // txtRoleCode
            // 
            this.txtRoleCode.BackColor = System.Drawing.Color.White;
            this.txtRoleCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRoleCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRoleCode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtRoleCode.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtRoleCode.Location = new System.Drawing.Point(160, 72);
            this.txtRoleCode.MaxLength = 10;
            this.txtRoleCode.Name = "txtRoleCode";
            this.txtRoleCode.Size = new System.Drawing.Size(220, 27);
            this.txtRoleCode.TabIndex = 1;
            // 
            // lblRoleCode
            // 
            this.lblRoleCode.AutoSize = true;
            this.lblRoleCode.BackColor = System.Drawing.Color.Transparent;
            this.lblRoleCode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblRoleCode.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblRoleCode.Location = new System.Drawing.Point(28, 76);
            this.lblRoleCode.Name = "lblRoleCode";
            this.lblRoleCode.Size = new System.Drawing.Size(75, 17);
            this.lblRoleCode.TabIndex = 0;
            this.lblRoleCode.Text = "Mã chức vụ";
            // 
            // tabPhanQuyenTruyCap
            // 
            this.tabPhanQuyenTruyCap.AttachedControl = this.tabControlPanel24;
            this.tabPhanQuyenTruyCap.Name = "tabPhanQuyenTruyCap";
            this.tabPhanQuyenTruyCap.Text = "Phân quyền truy cập";
            this.tabPhanQuyenTruyCap.Visible = false;
            // 
            // AccessPermissionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1184, 701);
            this.Name = "AccessPermissionForm";
            this.Text = "AccessPermissionForm";
            this.featureHost.ResumeLayout(false);
            this.featureHeader.ResumeLayout(false);
            this.tabControlPanel24.ResumeLayout(false);
            this.groupPanel5.ResumeLayout(false);
            this.tabRoleManagement.ResumeLayout(false);
            this.tabPermissions.ResumeLayout(false);
            this.tabPermissions.PerformLayout();
            this.tabCreateRole.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRoles)).EndInit();
            this.pnlRoleEditor.ResumeLayout(false);
            this.pnlRoleEditor.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
