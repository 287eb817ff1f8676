/*
 * Builds the help text shown for a named screen, returning one formatted multi-section string. The
 * guides live in one static, case-insensitive dictionary that is filled once when the type is
 * initialised. Entries are built with Content, or with PricingGuide and ImportGuide, which share
 * standard steps and only splice in a field list. GetGuide trims the requested name and looks it
 * up, falling back to the "Gia hạn vé tháng" entry for any name that starts with "Gia hạn". If
 * neither applies, it builds a generic guide that quotes the name. Format then renders the chosen
 * GuideContent as four headed sections: purpose, numbered steps, bulleted checks and bulleted
 * notes.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace LorveLio
{
    /// <summary>
    /// Static and stateless apart from the Guides dictionary. Within this class, that dictionary
    /// and its entries are only read after the type initializer has run.
    /// </summary>
    internal static class ScreenGuideProvider
    {
        /// <summary>
        /// Never returns null: every path ends in Format, whether the guide is a dictionary entry,
        /// the renewal fallback or a freshly built generic guide. For example, "Quản lý thẻ xe"
        /// hits its entry directly, "gia hạn vé tháng (2)" reaches the renewal entry through the
        /// prefix rule, and "Báo cáo khác" gets the generic text with that name in quotes.
        /// </summary>
        internal static string GetGuide(string screenName)
        {
            // A null name becomes an empty string, so the lookup and StartsWith calls below never
            // see null. Trimming lets names with stray spaces, such as " Tổng quan ", still match
            // their key. The trimmed value is also the one quoted in the generic purpose line. An
            // empty key matches no entry and no prefix, so it yields the generic guide with empty
            // quotes.
            string key = (screenName ?? string.Empty).Trim();
            // The prefix rule runs only after an exact match has failed, so an exact entry always
            // wins. A failed TryGetValue leaves guide as null, which the check below relies on.
            // StartsWith uses an ordinal, case-insensitive comparison, so "GIA HẠN ..." also
            // qualifies. A name spelled with a different Unicode normalisation of the accented
            // letters would not match, because ordinal comparison works on raw code units.
            if (!Guides.TryGetValue(key, out GuideContent guide) &&
                key.StartsWith("Gia hạn", StringComparison.OrdinalIgnoreCase))
                Guides.TryGetValue("Gia hạn vé tháng", out guide);
            // The generic guide is built anew on each call and is not added to Guides. It has four
            // steps, one check and one note, and the quoted name is spliced into its purpose line.
            return guide == null
                ? Format(Content("Hỗ trợ thực hiện nghiệp vụ “" + key + "”.",
                    new[] {
                        "Chọn hoặc tìm bản ghi cần xử lý.",
                        "Kiểm tra thông tin chi tiết trước khi thay đổi.",
                        "Thực hiện thao tác và đợi thông báo hoàn tất.",
                        "Tải lại dữ liệu để xác nhận kết quả."
                    },
                    new[] { "Không đóng màn hình trong khi dữ liệu đang được lưu." },
                    new[] { "Các thao tác quan trọng được ghi vào Nhật ký hệ thống." }))
                : Format(guide);
        }

        /// <summary>
        /// Shared template for the pricing-formula screens. Each caller supplies its own purpose,
        /// and a field list that becomes the third step, "Nhập đầy đủ " + fields + ".". The other
        /// four steps, the three checks and the single note are the same text for every pricing
        /// entry. New arrays are created on each call, so no two entries share array instances.
        /// </summary>
        private static GuideContent PricingGuide(string purpose, string fields)
        {
            return Content(purpose,
                new[] {
                    "Chọn đúng loại xe hoặc nhóm công thức cần cấu hình.",
                    "Kiểm tra công thức hiện tại trước khi chỉnh sửa.",
                    "Nhập đầy đủ " + fields + ".",
                    "Kiểm tra các mốc thời gian theo thứ tự và bảo đảm không bị chồng lấn.",
                    "Nhấn CHỈNH SỬA/CẬP NHẬT và mở lại màn hình để xác nhận giá trị đã lưu."
                },
                new[] {
                    "Các ô giá phải là số không âm.",
                    "Không thay đổi công thức trong giờ vận hành nếu chưa có kế hoạch áp dụng.",
                    "Thử công thức bằng một tình huống mẫu trước khi sử dụng chính thức."
                },
                new[] { "Thay đổi chỉ áp dụng cho lượt tính tiền sau khi cấu hình được lưu." });
        }

        /// <summary>
        /// Shared template for the Excel import screens. The caller's requiredFields text is
        /// appended after the colon in the third step, which points the user at those columns in
        /// the preview table. The remaining four steps, the three checks and the single note are
        /// identical across import entries.
        /// </summary>
        private static GuideContent ImportGuide(string purpose, string requiredFields)
        {
            return Content(purpose,
                new[] {
                    "Chuẩn bị file Excel theo đúng mẫu của phần mềm, không đổi tên hoặc thứ tự cột.",
                    "Nhấn CHỌN FILE và mở file cần nhập.",
                    "Kiểm tra bảng xem trước, đặc biệt các trường: " + requiredFields + ".",
                    "Sửa các dòng trùng, thiếu hoặc sai định dạng trong file nguồn rồi nạp lại.",
                    "Nhấn IMPORT/THỰC HIỆN, đợi thông báo hoàn tất và tải lại màn hình quản lý để kiểm tra."
                },
                new[] {
                    "Nên sao lưu database trước khi import số lượng lớn.",
                    "Không đóng phần mềm hoặc mở lại file Excel khi import đang chạy.",
                    "Chỉ các dòng hợp lệ mới nên được đưa vào hệ thống."
                },
                new[] { "Thử trước với vài dòng dữ liệu để kiểm tra mẫu file và cách ánh xạ cột." });
        }

        /// <summary>
        /// Wraps the four parts in a GuideContent without copying. The object holds the same array
        /// references it was given, which is why the templates build fresh arrays per call.
        /// </summary>
        private static GuideContent Content(string purpose, string[] steps, string[] checks, string[] notes)
        {
            return new GuideContent { Purpose = purpose, Steps = steps, Checks = checks, Notes = notes };
        }

        /// <summary>
        /// Rendering order is fixed: purpose, steps, checks, then notes, each under its own heading
        /// with a blank line between sections. Take Purpose "P", Steps {"a","b"}, Checks {"c"} and
        /// Notes {"n"}. The result is the purpose heading, "P", a blank line, the steps heading,
        /// "1. a", "2. b", a blank line, the checks heading, "• c", a blank line, the notes heading
        /// and "• n". Lines are separated by Environment.NewLine.
        /// </summary>
        private static string Format(GuideContent guide)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("MỤC ĐÍCH");
            // If Purpose were null, StringBuilder.AppendLine(null) writes just a line terminator,
            // leaving an empty line under the heading rather than throwing.
            text.AppendLine(guide.Purpose);
            text.AppendLine();
            text.AppendLine("CÁC BƯỚC THỰC HIỆN");
            // Steps are numbered while checks and notes are bulleted; the numbering restarts at 1
            // for each guide.
            AppendNumbered(text, guide.Steps);
            text.AppendLine();
            text.AppendLine("KIỂM TRA TRƯỚC KHI HOÀN TẤT");
            AppendBullets(text, guide.Checks);
            text.AppendLine();
            text.AppendLine("LƯU Ý / MẸO SỬ DỤNG");
            AppendBullets(text, guide.Notes);
            // TrimEnd removes the line terminator left by the last AppendLine, so the text does
            // not end in a newline. It also removes any trailing whitespace in the final note.
            // When Notes is null or empty, the string ends directly on the notes heading.
            return text.ToString().TrimEnd();
        }

        /// <summary>
        /// Writes one line per value, numbered from 1 in array order. Index 0 becomes "1. ", index
        /// 1 becomes "2. ", and so on. An empty array writes nothing, leaving the heading with no
        /// items.
        /// </summary>
        private static void AppendNumbered(StringBuilder text, string[] values)
        {
            // A null array is treated like an empty one, so a guide missing a section still
            // formats without an exception.
            if (values == null) return;
            // A null element produces a line holding only its number and ". ", because string
            // concatenation treats null as empty.
            for (int i = 0; i < values.Length; i++) text.AppendLine((i + 1) + ". " + values[i]);
        }

        /// <summary>
        /// Writes each value on its own line prefixed with a bullet and a space, in array order,
        /// with no numbering.
        /// </summary>
        private static void AppendBullets(StringBuilder text, string[] values)
        {
            // Same null tolerance as AppendNumbered: a null array adds no lines and leaves the
            // section heading empty.
            if (values == null) return;
            foreach (string value in values) text.AppendLine("• " + value);
        }

        /// <summary>
        /// Plain mutable holder for one guide's four sections. It is private to this class, and
        /// within it only Content writes the fields and only Format reads them.
        /// </summary>
        private sealed class GuideContent
        {
            /// <summary>
            /// Single line of text placed under the purpose heading. Unlike the other fields, it is
            /// not split into items.
            /// </summary>
            internal string Purpose;
            /// <summary>
            /// Ordered actions, rendered as a numbered list; their order in the array is the order
            /// shown to the user.
            /// </summary>
            internal string[] Steps;
            /// <summary>
            /// Conditions to verify before finishing, rendered as bullets.
            /// </summary>
            internal string[] Checks;
            /// <summary>
            /// Tips and cautions rendered as bullets in the final section, which is the last text
            /// of the output.
            /// </summary>
            internal string[] Notes;
        }

        /// <summary>
        /// Keyed by the screen name that callers pass to GetGuide, compared ordinal and
        /// case-insensitively, so keys differing only in letter case would collide. The entries use
        /// indexer assignment rather than Add, so a repeated key silently replaces the earlier
        /// guide instead of throwing at type initialisation. This is the class's only static field,
        /// and its initializer calls Content, PricingGuide and ImportGuide. Any static field those
        /// helpers come to rely on must be declared above this one, or it will still be unset while
        /// this dictionary is being built.
        /// </summary>
        private static readonly Dictionary<string, GuideContent> Guides =
            new Dictionary<string, GuideContent>(StringComparer.OrdinalIgnoreCase)
        {
            ["Tổng quan"] = Content("Theo dõi nhanh tình trạng thẻ xe, vé tháng và hoạt động vào/ra trong ngày.",
                new[] {
                    "Quan sát bốn chỉ số phía trên: tổng thẻ xe, thẻ đang dùng, vé tháng còn hiệu lực và vé sắp hết hạn.",
                    "Xem bảng Tổng hợp vé tháng theo loại xe để biết số vé hiệu lực, sắp hết hạn và đã hết hạn của từng loại.",
                    "Xem bảng Tổng hợp doanh thu trong ngày để kiểm tra lượt xe vào, lượt xe ra và số tiền thu theo từng loại xe.",
                    "Nhấn LÀM MỚI khi cần lấy số liệu mới ngay; màn hình cũng tự làm mới định kỳ khi quay lại tab."
                },
                new[] {
                    "Dòng TỔNG CỘNG phải bằng tổng các dòng loại xe phía trên.",
                    "Nếu số liệu bằng 0, kiểm tra ngày giờ máy chủ và kết nối cơ sở dữ liệu."
                },
                new[] { "Dashboard chỉ dùng để theo dõi; muốn xem chi tiết hãy mở Thống kê doanh thu hoặc Quản lý vé tháng." }),

            ["Thông tin nhân sự"] = Content("Tra cứu và quản lý hồ sơ, tài khoản và chức vụ của nhân viên.",
                new[] {
                    "Nhập mã thẻ, họ tên hoặc tài khoản vào ô tìm kiếm rồi nhấn tìm/tải lại.",
                    "Chọn một nhân viên trên danh sách để nạp đầy đủ thông tin sang khu vực chi tiết.",
                    "Khi thêm mới, nhập đủ họ tên, tài khoản, mật khẩu, giới tính và chức vụ; bảo đảm tài khoản chưa tồn tại.",
                    "Khi chỉnh sửa, kiểm tra đúng nhân viên đang chọn rồi cập nhật các trường cần thay đổi.",
                    "Chỉ xóa nhân viên khi chắc chắn tài khoản đó không còn được sử dụng trong ca làm việc."
                },
                new[] {
                    "Tài khoản không được trùng và không nên chứa khoảng trắng ở đầu/cuối.",
                    "Chức vụ quyết định menu và quyền mà nhân viên nhìn thấy sau khi đăng nhập."
                },
                new[] { "Sau khi đổi chức vụ hoặc quyền, nên đăng xuất rồi đăng nhập lại để áp dụng đầy đủ." }),

            ["Thống kê doanh thu"] = Content("Đối soát doanh thu xe vào/ra và doanh thu đăng ký, gia hạn vé tháng.",
                new[] {
                    "Chọn tab Doanh thu vào/ra hoặc Doanh thu vé tháng theo loại báo cáo cần xem.",
                    "Nếu xem một ngày, chọn ngày và giờ bắt đầu. Nếu xem nhiều ngày, chọn chính xác thời gian bắt đầu và kết thúc.",
                    "Chọn nhân viên/ca làm việc hoặc để Tất cả khi muốn xem toàn hệ thống.",
                    "Nhấn DÒ/TÌM để tải dữ liệu; đợi bảng hoàn tất trước khi chuyển bộ lọc.",
                    "Kiểm tra các dòng tổng xe thường, tổng xe tháng và tổng cộng.",
                    "Khi xuất Excel, file sẽ lấy đúng bộ lọc và dữ liệu đang hiển thị."
                },
                new[] {
                    "Từ ngày phải nhỏ hơn hoặc bằng đến ngày.",
                    "Doanh thu vào/ra được tính theo thời gian xe ra; doanh thu vé tháng được tính theo thời gian tạo/gia hạn."
                },
                new[] { "Nếu cần đối soát chênh lệch, dùng báo cáo chi tiết thay vì chỉ xem bảng tổng quát." }),

            ["Thống kê hóa đơn điện tử"] = Content("Theo dõi trạng thái phát hành hóa đơn điện tử cho lượt xe và vé tháng.",
                new[] {
                    "Chọn tab Hóa đơn vào/ra hoặc Hóa đơn vé tháng.",
                    "Chọn khoảng thời gian và kiểu thời gian cần lọc: thời gian ra xe hoặc thời gian đẩy hóa đơn.",
                    "Chọn trạng thái: tất cả, thành công hoặc chưa đẩy/thất bại.",
                    "Nhập mã lượt, biển số, số hóa đơn, khách hàng hoặc công ty để thu hẹp kết quả.",
                    "Với vé tháng, chọn một dòng để nhập/bổ sung thông tin người mua trước khi đẩy lẻ.",
                    "Muốn đẩy gộp, lọc đúng công ty, chọn các dòng chưa đẩy rồi kiểm tra tổng số vé và tổng tiền.",
                    "Sau khi đẩy, tải lại để kiểm tra trạng thái, ikey, số hóa đơn và thời gian xử lý."
                },
                new[] {
                    "Đẩy lẻ sử dụng tên khách hàng; đẩy gộp sử dụng tên công ty.",
                    "Chỉ gộp các vé cùng công ty và cùng thông tin xuất hóa đơn.",
                    "Không đẩy lại dòng đã thành công nếu chưa xác minh trên hệ thống hóa đơn."
                },
                new[] { "Khi thất bại, xem cột Kết quả/Lỗi để bổ sung thông tin rồi mới thử lại." }),

            ["CT tính tiền theo công văn"] = PricingGuide(
                "Cấu hình công thức giá ngày/đêm và khoảng giao ngày đêm theo công văn.",
                "giờ bắt đầu tính đêm, giờ kết thúc, khoảng giao ngày/đêm, giá thường, giá đêm, giá ngày + đêm và giá theo phút"),

            ["CT tính tiền tổng hợp"] = PricingGuide(
                "Cấu hình công thức tổng hợp cho các trường hợp gửi xe qua nhiều mốc thời gian.",
                "loại xe, các mốc giờ, chu kỳ tính tiền, giá từng chu kỳ và giới hạn áp dụng"),

            ["CT tính tiền lũy tuyến"] = PricingGuide(
                "Cấu hình mức phí tăng dần theo thời gian gửi xe.",
                "loại xe, thứ tự mức giá, thời gian bắt đầu/kết thúc và số tiền của từng mức"),

            ["Quản lý loại xe"] = Content("Tạo và quản lý các loại xe dùng cho thẻ xe, vé tháng và công thức tính tiền.",
                new[] {
                    "Dùng ô tìm kiếm hoặc chọn trực tiếp một dòng loại xe trong danh sách.",
                    "Chọn tab Tạo mới, nhập mã/tên loại xe và các mức phí cần thiết rồi nhấn Thêm.",
                    "Chọn tab Chỉnh sửa để sửa tên, trạng thái hoặc mức phí của loại xe đang chọn.",
                    "Nhấn Xóa chỉ khi loại xe không còn được thẻ xe, vé tháng hoặc công thức giá sử dụng.",
                    "Tải lại danh sách để xác nhận dữ liệu sau khi lưu."
                },
                new[] {
                    "Tên loại xe nên rõ ràng và không trùng.",
                    "Trong bảng Part: Amount là phí trọn 30 ngày, Limit là phí một ngày lẻ.",
                    "Công thức tạo mới/gia hạn: số chu kỳ 30 ngày × Amount + số ngày dư × Limit."
                },
                new[] { "Thay đổi giá không tự sửa các giao dịch cũ; giá mới áp dụng cho lần tạo/gia hạn tiếp theo." }),

            ["Quản lý thẻ xe"] = Content("Tạo, chỉnh sửa và kiểm soát trạng thái thẻ xe dùng cho phương tiện vào/ra.",
                new[] {
                    "Tạo mới: chọn tab Tạo mới; quẹt thẻ để mã 8 ký tự tự điền vào ô Mã thẻ.",
                    "Nhập số thứ tự, chọn loại xe và đánh dấu Thẻ đang sử dụng nếu muốn kích hoạt ngay.",
                    "Nhấn Thêm, sau đó kiểm tra thẻ xuất hiện trong danh sách.",
                    "Chỉnh sửa: chuyển sang tab Chỉnh sửa; quẹt thẻ để mã đi vào ô tìm kiếm hoặc chọn thẻ trên bảng.",
                    "Thay đổi loại xe/trạng thái rồi nhấn Cập nhật.",
                    "Chọn một dòng ở bảng tổng quát bên trái để lọc nhanh danh sách thẻ theo loại xe.",
                    "Nhấn XUẤT EXCEL để xuất dữ liệu đang hiển thị cùng sheet tổng quát."
                },
                new[] {
                    "Mã thẻ phải đủ 8 ký tự và không được trùng.",
                    "Số thứ tự phải khớp thẻ vật lý và không trùng với thẻ khác.",
                    "Không xóa/vô hiệu hóa thẻ đang có xe trong bãi nếu chưa xử lý lượt xe."
                },
                new[] { "Nút Mới xóa dữ liệu đang nhập và đưa form về trạng thái tạo bản ghi mới." }),

            ["Import danh sách thẻ xe"] = ImportGuide(
                "Nhập nhanh nhiều thẻ xe từ Excel.", "STT, mã thẻ 8 ký tự, loại xe và trạng thái sử dụng"),

            ["Quản lý vé tháng"] = Content("Đăng ký mới, chỉnh sửa, sao chép và quản lý toàn bộ vé tháng.",
                new[] {
                    "Tìm vé bằng STT, mã thẻ, biển số, khách hàng, công ty hoặc căn hộ/địa chỉ.",
                    "Tạo mới: chọn tab Tạo mới; quẹt thẻ để điền Mã thẻ. Khi mã đủ 8 ký tự, hệ thống tự tìm STT từ SmartCard.",
                    "Nhập biển số, khách hàng, CMND/CCCD, email, công ty, căn hộ/địa chỉ, nhãn hiệu và loại xe.",
                    "Chọn ngày bắt đầu/ngày hết hạn; phí đăng ký được tính theo giá tháng của loại xe và số ngày thực tế.",
                    "Nhấn Thêm. Nếu có phí, chọn xuất hóa đơn ngay hoặc bỏ qua để đưa vào danh sách chưa đẩy.",
                    "Chỉnh sửa: chọn một vé trên bảng, chuyển sang tab Chỉnh sửa, thay đổi thông tin rồi nhấn Cập nhật.",
                    "Sao chép: chọn vé mẫu và nhấn Sao chép; hệ thống giữ thông tin dùng chung nhưng xóa STT, mã thẻ và tên khách hàng để nhập vé mới.",
                    "Nhấn XUẤT EXCEL để xuất danh sách và sheet tổng quát phân loại vé."
                },
                new[] {
                    "Company là Công ty; Address là Căn hộ/Địa chỉ.",
                    "Mã thẻ, STT và biển số phải thuộc đúng khách hàng; ngày hết hạn phải sau ngày bắt đầu.",
                    "Chọn đúng loại xe vì loại xe quyết định phí vé tháng.",
                    "Nếu thời hạn không tròn tháng, phần mềm tính theo đơn giá ngày."
                },
                new[] { "Ô Công ty và Căn hộ/Địa chỉ cho phép chọn dữ liệu đã có hoặc nhập giá trị mới." }),

            ["Quản lý công ty"] = Content("Quản lý danh mục tên công ty, địa chỉ và mã số thuế dùng chung cho vé tháng.",
                new[] {
                    "Nhập từ khóa để tìm theo tên công ty, mã số thuế hoặc địa chỉ.",
                    "Nhấn Mới, nhập tên công ty, mã số thuế và địa chỉ rồi nhấn Thêm.",
                    "Muốn chỉnh sửa, chọn công ty trên danh sách, sửa thông tin bên phải rồi nhấn Cập nhật.",
                    "Muốn xóa, chọn công ty và nhấn Xóa; các vé tháng đã tạo trước đây vẫn được giữ nguyên.",
                    "Khi tạo hoặc chỉnh sửa vé tháng, chọn tên công ty có sẵn để tự điền địa chỉ và MST."
                },
                new[] {
                    "Tên công ty không được để trống và không được trùng với công ty đang có.",
                    "Kiểm tra chính xác MST và địa chỉ trước khi xuất hóa đơn điện tử."
                },
                new[] { "Công ty nhập mới trực tiếp ở màn hình vé tháng cũng tự được lưu vào danh mục sau khi lưu vé thành công." }),

            ["Quản lý vé theo công ty/căn hộ"] = Content("Thống kê số lượng và danh sách vé tháng theo công ty hoặc căn hộ/địa chỉ.",
                new[] {
                    "Chọn chế độ Theo công ty hoặc Theo căn hộ/địa chỉ.",
                    "Bảng tổng quát hiển thị từng nhóm và số lượng vé tương ứng.",
                    "Chọn một nhóm ở bảng tổng quát để lọc toàn bộ vé của nhóm đó sang bảng chi tiết.",
                    "Kiểm tra tiêu đề bảng chi tiết để chắc chắn đang xem đúng nhóm.",
                    "Nhấn XUẤT EXCEL để xuất đúng dữ liệu hiện tại; nếu đang chọn một nhóm, file chỉ chứa vé của nhóm đó."
                },
                new[] {
                    "Dòng Chưa cập nhật gồm các vé chưa có Công ty hoặc Căn hộ/Địa chỉ.",
                    "Không trộn dữ liệu Công ty vào cột Căn hộ/Địa chỉ."
                },
                new[] { "Dùng màn hình Quản lý vé tháng để sửa các vé đang nằm trong nhóm Chưa cập nhật." }),

            ["Xem nhật ký vé tháng"] = Content("Tra cứu lịch sử tạo mới, chỉnh sửa, gia hạn, đổi thẻ và xử lý hóa đơn vé tháng.",
                new[] {
                    "Chọn ngày bắt đầu và ngày kết thúc.",
                    "Chọn loại thao tác hoặc nhập từ khóa như STT, mã thẻ, biển số, khách hàng.",
                    "Nhấn XEM để áp dụng bộ lọc hoặc XEM TẤT CẢ để bỏ điều kiện.",
                    "Chọn một dòng để xem người xử lý, thời gian, máy tính và toàn bộ nội dung thay đổi.",
                    "Nhấn XUẤT EXCEL nếu cần lưu kết quả đang hiển thị."
                },
                new[] {
                    "Khoảng ngày càng rộng thì thời gian tải càng lâu.",
                    "Đối chiếu mã thẻ và STT trong nội dung log trước khi kết luận thao tác thuộc vé nào."
                },
                new[] { "Nhật ký chỉ để tra cứu, không thay đổi dữ liệu vé tháng." }),

            ["Mất thẻ tháng / Đổi mã thẻ"] = Content("Thay mã thẻ vé tháng khi khách hàng mất thẻ hoặc cần đổi thẻ vật lý.",
                new[] {
                    "Tìm vé bằng STT, mã thẻ cũ hoặc biển số.",
                    "Chọn đúng vé và kiểm tra tên khách hàng, loại xe, biển số, ngày hết hạn.",
                    "Quẹt thẻ mới hoặc nhập đúng mã đang có trong danh mục thẻ.",
                    "Kiểm tra thẻ mới chưa được gán cho vé khác và đang ở trạng thái có thể sử dụng.",
                    "Đối chiếu phí mất thẻ được lấy từ Cấu hình hiển thị.",
                    "Nhấn ĐỔI THẺ VÀ XUẤT HÓA ĐƠN, kiểm tra thông tin người mua rồi phát hành."
                },
                new[] {
                    "Không sử dụng lại mã thẻ cũ nếu chưa xác nhận đã khóa/mất.",
                    "Nếu xe đang ở trong bãi, lượt xe đang mở sẽ tự chuyển sang thẻ mới; cần đối chiếu biển số trước khi xác nhận."
                },
                new[] { "Hóa đơn dùng đúng phí mất thẻ trong cấu hình và không cho sửa số tiền ở bước phát hành." }),

            ["Gia hạn vé tháng"] = Content("Gia hạn một hoặc nhiều vé tháng và tính phí theo loại xe, thời gian gia hạn.",
                new[] {
                    "Nhập điều kiện tìm kiếm hoặc số ngày sắp hết hạn rồi nhấn TÌM THẺ.",
                    "Kiểm tra các cột STT, biển số, tên, công ty, loại xe, tiền thu, ngày đăng ký và ngày hết hạn.",
                    "Đánh dấu từng vé hoặc nhấn CHỌN TẤT CẢ; nhấn lại để bỏ chọn tất cả.",
                    "Cách 1: chọn Ngày gia hạn và Ngày hết hạn mới, sau đó nhấn GIA HẠN THEO NGÀY ĐÃ CHỌN.",
                    "Cách 2: nhập Số ngày gia hạn rồi nhấn GIA HẠN CỘNG DỒN NGÀY.",
                    "Xác nhận danh sách và tổng phí. Với giao dịch có phí, chọn xuất hóa đơn hoặc bỏ qua để đẩy sau.",
                    "Tải lại và kiểm tra bản ghi mới nhất của từng vé sau khi gia hạn."
                },
                new[] {
                    "Chỉ các dòng có dấu chọn mới được gia hạn.",
                    "Loại xe quyết định đơn giá; thời hạn lẻ tháng được tính theo ngày.",
                    "Không chọn đồng thời các vé của khách hàng/công ty khác nhau nếu định xuất hóa đơn gộp."
                },
                new[] { "Mỗi lần gia hạn tạo lịch sử mới; hệ thống dùng bản ghi mới nhất làm trạng thái hiện hành." }),

            ["Import danh sách vé tháng"] = ImportGuide(
                "Nhập nhanh nhiều vé tháng từ Excel.",
                "STT, mã thẻ, biển số, khách hàng, công ty/căn hộ, loại xe, ngày bắt đầu và ngày hết hạn"),

            ["Tra cứu vào ra"] = Content("Tra cứu lịch sử xe vào/ra, hình ảnh, phí và thông tin xử lý mất thẻ.",
                new[] {
                    "Chọn loại truy vấn và khoảng ngày giờ cần tìm.",
                    "Nhập một hoặc nhiều điều kiện: STT, biển số, mã thẻ, loại xe, nhân viên vào hoặc nhân viên ra.",
                    "Nhấn TÌM và chờ danh sách tải xong.",
                    "Chọn một dòng để hiển thị bốn ảnh liên quan của lượt xe.",
                    "Nhấn trực tiếp vào ảnh để mở cửa sổ xem ảnh; dùng nút +/- hoặc con lăn chuột để phóng to/thu nhỏ.",
                    "Nhấp chuột phải vào ảnh để sao chép, lưu bản sao hoặc tìm đến tệp ảnh gốc.",
                    "Nhấn XUẤT EXCEL để xuất kết quả đang lọc.",
                    "Chỉ nhấn LƯU MẤT THẺ sau khi xác nhận đúng lượt xe và thông tin khách hàng."
                },
                new[] {
                    "Ngày bắt đầu không được sau ngày kết thúc.",
                    "Nếu tìm theo mã thẻ, nhập đủ 8 ký tự để tránh kết quả không chính xác.",
                    "Đối chiếu biển số và ảnh trước khi xử lý mất thẻ."
                },
                new[] { "Bộ lọc càng cụ thể thì truy vấn càng nhanh khi bảng Car có nhiều dữ liệu." }),

            ["Tra cứu vào ra vé tháng"] = Content("Tra cứu riêng lịch sử vào/ra của phương tiện sử dụng vé tháng.",
                new[] {
                    "Chọn ngày giờ bắt đầu và kết thúc.",
                    "Chọn loại xe hoặc để Tất cả.",
                    "Nhập STT, mã thẻ hoặc biển số nếu cần tìm một vé cụ thể.",
                    "Nhấn TÌM, chọn dòng kết quả để xem thông tin và hình ảnh.",
                    "Xuất Excel khi cần đối soát lịch sử của khách hàng."
                },
                new[] {
                    "Kiểm tra vé đang xem có đúng bản ghi hiện hành của khách hàng.",
                    "Khoảng thời gian lớn có thể tạo nhiều kết quả."
                },
                new[] { "Nên tìm bằng STT hoặc mã thẻ khi khách hàng đã từng thay biển số." }),

            ["Chỉnh sửa thông tin ra vào"] = Content("Sửa thông tin sai của một lượt xe vào/ra đã ghi nhận.",
                new[] {
                    "Chọn khoảng thời gian và nhập STT, mã thẻ hoặc biển số để tìm lượt xe.",
                    "Chọn đúng bản ghi và đối chiếu ảnh vào/ra, thời gian, loại xe, người xử lý.",
                    "Chỉnh các trường được phép như biển số, loại xe hoặc thông tin liên quan.",
                    "Kiểm tra lại dữ liệu cũ và dữ liệu mới trước khi nhấn LƯU/CẬP NHẬT.",
                    "Mở Nhật ký hệ thống để xác nhận thao tác đã được ghi nhận."
                },
                new[] {
                    "Không sửa nhầm lượt xe có cùng biển số ở thời điểm khác.",
                    "Thay đổi loại xe hoặc thời gian có thể ảnh hưởng đến tiền thu."
                },
                new[] { "Chỉ người có quyền mới nên sử dụng chức năng này." }),

            ["Cấu hình kết nối"] = Content("Quản lý kết nối cơ sở dữ liệu, thiết bị và cấu hình cập nhật phần mềm.",
                new[] {
                    "Nhập máy chủ SQL, tên database, tài khoản và mật khẩu.",
                    "Nhấn KIỂM TRA KẾT NỐI; chỉ lưu khi kết quả thành công.",
                    "Kiểm tra các cổng COM và thông số thiết bị theo cấu hình thực tế.",
                    "Ở phần cập nhật phần mềm, nhập Link API, AppCode và Location tải bộ cài.",
                    "Nhấn LƯU/CẬP NHẬT rồi khởi động lại phần mềm nếu thay đổi kết nối chính."
                },
                new[] {
                    "Không lưu cấu hình SQL khi chưa thử kết nối.",
                    "AppCode phải đúng ứng dụng mà API cập nhật trả về.",
                    "Location phải là địa chỉ tải mà máy trạm có quyền truy cập."
                },
                new[] { "Nên chụp/lưu cấu hình cũ trước khi thay đổi để có thể khôi phục." }),

            ["Cấu hình hiển thị"] = Content("Thiết lập tiêu đề, chế độ vận hành, giới hạn và quyền hiển thị của phần mềm.",
                new[] {
                    "Nhập tiêu đề hệ thống và chọn mô hình giữ xe đang sử dụng.",
                    "Nhập tiền phạt mất thẻ, tổng sức chứa, sức chứa vé tháng và các hạn mức.",
                    "Chọn cách xử lý khi vé tháng hết hạn.",
                    "Thiết lập quyền nhân viên giữ xe và giới hạn số ngày xem báo cáo.",
                    "Chọn logo nếu cần, sau đó nhấn LƯU và đợi thông báo thành công."
                },
                new[] {
                    "Các ô tiền/sức chứa phải là số hợp lệ và không âm.",
                    "Không đóng tab trong lúc phần mềm đang lưu cấu hình.",
                    "Thay đổi chế độ tính tiền có thể ảnh hưởng toàn hệ thống."
                },
                new[] { "Sau khi lưu, mở lại màn hình để kiểm tra các giá trị đã được đọc đúng từ database." }),

            ["Cấu hình hóa đơn"] = Content("Quản lý các cấu hình kết nối và phát hành hóa đơn điện tử trong bảng Invoice.",
                new[] {
                    "Nhấn MỚI và nhập Location duy nhất cho điểm sử dụng.",
                    "Ở tab Kết nối API, nhập tài khoản, mật khẩu và các URL dịch vụ.",
                    "Ở tab Thông tin hóa đơn, nhập mã số thuế, mẫu số, ký hiệu và thuế suất.",
                    "Nhấn THÊM để tạo mới; chọn một dòng để CẬP NHẬT hoặc XÓA.",
                    "Nhấn TẢI LẠI để xác nhận dữ liệu vừa lưu trong database."
                },
                new[] {
                    "Không chia sẻ hoặc chụp lại mật khẩu API.",
                    "Location tối đa 10 ký tự và không được trùng.",
                    "Xóa cấu hình đang dùng sẽ làm chức năng xuất hóa đơn ngừng hoạt động."
                },
                new[] { "Nên kiểm tra phát hành thử sau khi thay đổi URL, tài khoản, mẫu số hoặc ký hiệu." }),

            ["Quản lý thu tiền xe"] = Content("Đối soát và quản lý các khoản tiền thu theo nhân viên hoặc ca làm việc.",
                new[] {
                    "Chọn ngày giờ hoặc ca cần kiểm tra.",
                    "Chọn nhân viên hoặc để Tất cả.",
                    "Nhấn TÌM để tải các khoản thu tương ứng.",
                    "Đối chiếu số lượt, tiền thu và thời gian giao ca.",
                    "Xuất báo cáo khi cần bàn giao hoặc lưu hồ sơ."
                },
                new[] {
                    "Dùng cùng một mốc thời gian khi đối chiếu với Thống kê doanh thu.",
                    "Xác minh các khoản mất thẻ và vé tháng riêng nếu báo cáo có tách loại."
                },
                new[] { "Nên hoàn tất đối soát trước khi kết thúc ca làm việc." }),

            ["Phân quyền truy cập"] = Content("Tạo chức vụ và quy định các chức năng mà từng chức vụ được sử dụng.",
                new[] {
                    "Mở tab Tạo chức vụ để xem danh sách chức vụ hiện có.",
                    "Nhấn Mới, nhập mã chức vụ và tên chức vụ rồi nhấn Thêm/Lưu.",
                    "Muốn sửa hoặc xóa, chọn đúng chức vụ trên bảng rồi dùng nút tương ứng.",
                    "Chuyển sang tab Phân quyền theo chức vụ và chọn chức vụ cần cấu hình.",
                    "Đánh dấu từng menu/chức năng được phép sử dụng; bỏ dấu các chức năng cần ẩn.",
                    "Nhấn LƯU QUYỀN và yêu cầu người dùng đăng nhập lại."
                },
                new[] {
                    "Không xóa chức vụ đang được nhân viên sử dụng.",
                    "Mã chức vụ phải duy nhất.",
                    "Khi menu phần mềm thay đổi, mở lại màn hình này để các chức năng mới được đồng bộ và phân quyền."
                },
                new[] { "Nên tạo chức vụ mẫu, thử bằng một tài khoản kiểm tra rồi mới áp dụng cho nhiều nhân viên." }),

            ["Nhật ký hệ thống"] = Content("Kiểm tra toàn bộ thao tác quan trọng của người dùng trong phần mềm.",
                new[] {
                    "Chọn ngày bắt đầu và ngày kết thúc.",
                    "Chọn loại thao tác hoặc nhập từ khóa theo màn hình, tài khoản, máy tính hay nội dung.",
                    "Nhấn XEM để áp dụng điều kiện; nhấn XEM TẤT CẢ khi cần bỏ bộ lọc.",
                    "Chọn một dòng để xem loại xử lý, người xử lý, ngày giờ, máy và nội dung đầy đủ ở khung trên.",
                    "Nhấn XUẤT EXCEL để lưu đúng danh sách hiện tại."
                },
                new[] {
                    "Dữ liệu log có thể lớn; nên giới hạn khoảng ngày trước khi tìm.",
                    "Đối chiếu thời gian và tên máy khi có nhiều người cùng dùng một tài khoản."
                },
                new[] { "Nhật ký không cho phép sửa/xóa trực tiếp nhằm bảo đảm khả năng truy vết." }),

            ["Đổi mật khẩu"] = Content("Thay mật khẩu đăng nhập của tài khoản hiện tại.",
                new[] {
                    "Nhập chính xác mật khẩu hiện tại.",
                    "Nhập mật khẩu mới và nhập lại lần hai giống hệt nhau.",
                    "Nhấn ĐỔI MẬT KHẨU và đợi thông báo thành công.",
                    "Đăng xuất rồi đăng nhập lại bằng mật khẩu mới để xác nhận."
                },
                new[] {
                    "Không để trống mật khẩu và không thêm khoảng trắng ngoài ý muốn.",
                    "Không chia sẻ mật khẩu hoặc ghi mật khẩu vào ghi chú công khai."
                },
                new[] { "Nếu quên mật khẩu, liên hệ quản trị viên có quyền quản lý nhân sự." })
        };
    }
}
