/*
 * The signed-in user's permissions. Each menu entry (feature key = the menu node's Text) carries a
 * permission code in its Tag; a role (table functional) keeps the codes it may open in Sec, stored
 * as ";11;21;42" as the legacy permission screen wrote them. The administrator keeps every entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LorveLio
{
    public class AppPermissionService
    {
        /// <summary>
        /// The code of each menu entry, as the main menu's Tags give it; used when no menu has been
        /// loaded and to prune the permission screen's own tree.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, string> FeatureCodes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["Thông tin nhân sự"] = "11",
            ["Thống kê doanh thu"] = "21",
            ["Thống kê hóa đơn điện tử"] = "21",
            ["CT tính tiền theo công văn"] = "22",
            ["CT tính tiền tổng hợp"] = "22",
            ["CT tính tiền lũy tuyến"] = "22",
            ["Quản lý loại xe"] = "31",
            ["Quản lý thẻ xe"] = "32",
            ["Import danh sách thẻ xe"] = "32",
            ["Xem nhật ký vé tháng"] = "41",
            ["Quản lý vé tháng"] = "42",
            ["Import danh sách vé tháng"] = "42",
            ["Gia hạn vé tháng"] = "43",
            ["Mất thẻ tháng / Đổi mã thẻ"] = "44",
            ["Quản lý vé theo công ty/căn hộ"] = "45",
            ["Quản lý công ty"] = "45",
            ["Cấu hình kết nối"] = "51",
            ["Cấu hình hiển thị"] = "51",
            ["Quản lý thu tiền xe"] = "52",
            ["Phân quyền truy cập"] = "53",
            ["Nhật ký hệ thống"] = "54",
            ["Cấu hình hóa đơn"] = "55",
            ["Chỉnh sửa thông tin ra vào"] = "61",
            ["Tra cứu vào ra"] = "62",
            ["Tra cứu vào ra vé tháng"] = "63"
        };

        private readonly Dictionary<string, string> _menuCodes = FeatureCodes.ToDictionary(pair => pair.Key, pair => pair.Value, StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> _grantedCodes;

        /// <summary>
        /// A null user (no sign-in) counts as the administrator, as the main window's labels do;
        /// otherwise the role's codes are read once, so a change takes effect at the next sign-in.
        /// </summary>
        public AppPermissionService(UserCar user)
        {
            IsAdministrator = user == null
                || string.Equals(user.IdFunct, "Ad", StringComparison.OrdinalIgnoreCase)
                || string.Equals(user.Account, "admin", StringComparison.OrdinalIgnoreCase)
                || string.Equals(user.NameUser, "admin", StringComparison.OrdinalIgnoreCase);
            _grantedCodes = IsAdministrator ? new HashSet<string>() : ParseCodes(FunctionalProcess.getFunctionalSec(user.IdFunct));
        }

        public bool IsAdministrator { get; private set; }

        /// <summary>Takes each menu leaf's code from its Tag, keyed by the leaf's Text.</summary>
        public void LoadMenuPermissions(TreeNodeCollection nodes)
        {
            foreach (TreeNode root in nodes)
                foreach (TreeNode leaf in root.Nodes)
                {
                    string code = NormalizeCode(leaf.Tag);
                    if (code.Length > 0) _menuCodes[leaf.Text] = code;
                }
        }

        /// <summary>
        /// A feature with no code (the dashboard, the user's own theme and password) is open to
        /// everyone; any other needs its code in the role's codes.
        /// </summary>
        public bool CanAccess(string feature)
        {
            if (IsAdministrator) return true;
            string code;
            if (feature == null || !_menuCodes.TryGetValue(feature, out code)) return true;
            return _grantedCodes.Contains(code);
        }

        /// <summary>One group per menu category, with the code and text of each of its leaves.</summary>
        internal static List<PermissionGroupDefinition> ReadMenuDefinitions(TreeNodeCollection nodes)
        {
            List<PermissionGroupDefinition> groups = new List<PermissionGroupDefinition>();
            foreach (TreeNode root in nodes)
            {
                PermissionGroupDefinition group = new PermissionGroupDefinition { Name = root.Text };
                foreach (TreeNode leaf in root.Nodes)
                {
                    string code = NormalizeCode(leaf.Tag);
                    if (code.Length > 0) group.Items.Add(new PermissionItemDefinition { Code = code, Name = leaf.Text });
                }
                if (group.Items.Count > 0) groups.Add(group);
            }
            return groups;
        }

        /// <summary>";11;21" (or "11; 21") gives {11, 21}; null or blank gives an empty set.</summary>
        public static HashSet<string> ParseCodes(string codes)
        {
            return new HashSet<string>((codes ?? string.Empty).Split(';').Select(code => code.Trim()).Where(code => code.Length > 0),
                StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>{11, 21} gives ";11;21", each code once.</summary>
        public static string SerializeCodes(IEnumerable<string> codes)
        {
            return string.Concat(ParseCodes(string.Join(";", codes ?? Enumerable.Empty<string>())).Select(code => ";" + code));
        }

        private static string NormalizeCode(object tag)
        {
            return (tag == null ? string.Empty : tag.ToString()).Trim().Trim(';');
        }
    }
}
