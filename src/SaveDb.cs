using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace LorveLio
{
    public class SaveDb
    {
        /// <summary>
        /// Returns the full path of the first existing copy of an image, checking local, ServerAdd,
        /// ServerAdd2 and USB in that order. It returns null when the config is missing, the name
        /// is blank, or no copy exists.
        /// </summary>
        public static string FindImagePath(string path, string datetime, string image)
        {
            ServerConfigObj configuration = MyServerConfig.serverConfigObj;
            if (configuration == null)
                return null;

            // GetFileName keeps only the last path segment, so an input such as "in\car01 "
            // becomes "car01". Null or whitespace input ends up empty and gives null.
            string imageName = Path.GetFileName((image ?? string.Empty).Trim());
            if (imageName.Length == 0)
                return null;

            // The check ignores case, so "car01.JPG" is kept as it is while "car01" becomes
            // "car01.jpg".
            if (!imageName.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase))
                imageName += ".jpg";

            // The order of insertion is the search order. Duplicate paths are dropped by
            // AddImageCandidate.
            var candidates = new List<string>();
            AddImageCandidate(candidates, configuration, configuration.FolderRoot, path, datetime, imageName, false);
            AddImageCandidate(candidates, configuration, configuration.ServerAdd, path, datetime, imageName, true);
            AddImageCandidate(candidates, configuration, configuration.ServerAdd2, path, datetime, imageName, true);
            AddImageCandidate(candidates, configuration, configuration.FolderUSB, path, datetime, imageName, false);

            foreach (string candidate in candidates)
            {
                // An exception while probing one candidate skips only that candidate.
                try
                {
                    if (File.Exists(candidate))
                        return candidate;
                }
                catch
                {
                }
            }

            return null;
        }

        /// <summary>
        /// Builds root\FolderName\path\datetime\imageName and appends it unless an equal path,
        /// ignoring case, is already in the list. A blank root, or one that cannot form a valid
        /// path, adds nothing.
        /// </summary>
        private static void AddImageCandidate(List<string> candidates, ServerConfigObj configuration, string root, string path, string datetime, string imageName, bool networkRoot)
        {
            if (string.IsNullOrWhiteSpace(root))
                return;

            string rootValue = root.Trim();
            if (networkRoot)
            {
                // Network roots lose any leading or trailing backslashes and then get exactly two
                // in front, so "\\srv\", "srv" and "\srv" all become "\\srv". A root made only of
                // backslashes is skipped.
                rootValue = rootValue.Trim(new[] { '\\' });
                if (rootValue.Length == 0)
                    return;

                rootValue = @"\" + @"\" + rootValue;
            }

            try
            {
                // Path.Combine adds separators only where needed, so local roots work with or
                // without a trailing backslash. GetFullPath normalises the result so that
                // duplicates compare equal. If a later segment is itself rooted, Combine drops the
                // earlier ones.
                string candidate = Path.GetFullPath(Path.Combine(
                    rootValue,
                    configuration.FolderName ?? string.Empty,
                    path ?? string.Empty,
                    datetime ?? string.Empty,
                    imageName));

                if (!candidates.Contains(candidate, StringComparer.OrdinalIgnoreCase))
                    candidates.Add(candidate);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pings the host part of a share address for up to 1000 ms with an empty payload and
        /// returns true only on a Success reply.
        /// </summary>
        public static bool IsLanIP(string addresss)
        {
            bool ipStatus = false;
            using (Ping ping = new Ping())
            {
                IPAddress address;
                string adres = addresss.ToString();
                // Removes every double backslash and then keeps the text before the first single
                // one, which yields the host part of "\\host\share". That host must be an IP
                // literal, because IPAddress.Parse sits outside the try and throws to the caller
                // on a host name or on empty text.
                adres = adres.Replace(@"\\", "");
                adres = adres.Split(new string[] { @"\" }, StringSplitOptions.None)[0];
                address = IPAddress.Parse(adres);
                try
                {
                    // Ping errors, such as an unreachable network, are caught and count as not
                    // reachable.
                    ipStatus = ping.Send(address, 1000, new byte[0]).Status == IPStatus.Success;
                }
                catch
                {
                    ipStatus = false;
                }
                return ipStatus;
            }
        }

        public static string LocalIPAddress()
        {
            IPHostEntry host;
            string localIP = "";
            host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily.ToString() == "InterNetwork")
                {
                    localIP = ip.ToString();
                }
            }
            return localIP;
        }

        /// <summary>
        /// Saves a photo as img.jpg under FolderName\path\&lt;today as yyyy-MM-dd&gt; on every
        /// available root and returns true when at least one write was made. It takes ownership of
        /// data: the caller's bitmap is disposed on success and on failure, and every write uses
        /// the clone.
        /// </summary>
        public static bool ThreadProcSafe(string path, string img, System.Drawing.Bitmap data)
        {
            System.Drawing.Bitmap bmp = null;
            try
            {
                if (data != null)
                    bmp = (System.Drawing.Bitmap)data.Clone();

                // count rises after each WriteFileStream call. That method swallows its own
                // errors, so count tells how many targets were tried, not how many files were
                // verified.
                int count = 0;
                string datenow = DateTime.Now.ToString("yyyy-MM-dd");
                // Network folders get a \\ prefix and backslash separators, so ServerAdd must be a
                // bare host with no leading backslashes.
                string ServerFolder = @"\\" + MyServerConfig.serverConfigObj.ServerAdd + @"\" + MyServerConfig.serverConfigObj.FolderName + @"\" + path + @"\" + datenow;
                string ServerFolder2 = @"\\" + MyServerConfig.serverConfigObj.ServerAdd2 + @"\" + MyServerConfig.serverConfigObj.FolderName + @"\" + path + @"\" + datenow;
                // USB and local roots are joined to FolderName with no separator, so FolderUSB and
                // FolderRoot must end in a backslash. For example, "D:\Data\" plus "Parking" gives
                // "D:\Data\Parking\In\...".
                string USBFolder = MyServerConfig.serverConfigObj.FolderUSB + MyServerConfig.serverConfigObj.FolderName + @"\" + path + @"\" + datenow;
                string LocalFolder = MyServerConfig.serverConfigObj.FolderRoot + MyServerConfig.serverConfigObj.FolderName + @"\" + path + @"\" + datenow;

                if (LocalIPAddress() == "127.0.0.1" || MyServerConfig.serverConfigObj.ServerAdd == "127.0.0.1")
                {
                    if (!Directory.Exists(LocalFolder))
                        Directory.CreateDirectory(LocalFolder);
                    if (bmp != null)
                    {
                        WriteFileStream(bmp, LocalFolder + @"\" + img + ".jpg");
                        count++;
                    }
                }
                else
                {
                    // A failure on the first share, including a parse error in IsLanIP, is caught
                    // here so that the second share and USB are still tried.
                    try
                    {
                        if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd))
                        {
                            if (!Directory.Exists(ServerFolder))
                                Directory.CreateDirectory(ServerFolder);
                            if (bmp != null)
                            {
                                WriteFileStream(bmp, ServerFolder + @"\" + img + ".jpg");
                                count++;
                            }
                        }
                    }
                    catch
                    {
                    }
                    // The second share is written only when it differs from the first, so a setup
                    // where ServerAdd2 equals ServerAdd does not write twice. An exception in this
                    // block is caught here so that the USB step is still tried.
                    if (MyServerConfig.serverConfigObj.ServerAdd != MyServerConfig.serverConfigObj.ServerAdd2)
                    {
                        try
                        {
                            if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd2))
                            {
                                if (!Directory.Exists(ServerFolder2))
                                    Directory.CreateDirectory(ServerFolder2);
                                if (bmp != null)
                                {
                                    WriteFileStream(bmp, ServerFolder2 + @"\" + img + ".jpg");
                                    count++;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                // The USB copy is made in both modes whenever the FolderUSB directory exists, so
                // an unplugged drive is skipped without error.
                if (Directory.Exists(MyServerConfig.serverConfigObj.FolderUSB))
                {
                    if (!Directory.Exists(USBFolder))
                        Directory.CreateDirectory(USBFolder);
                    if (bmp != null)
                    {
                        WriteFileStream(bmp, USBFolder + @"\" + img + ".jpg");
                        count++;
                    }
                }
                // Because data is disposed here, callers must not use their bitmap after this
                // call.
                if (data != null)
                    data.Dispose();
                if (bmp != null)
                    bmp.Dispose();
                if (count == 0)
                    return false;
                return true;
            }
            catch
            {
                if (data != null)
                    data.Dispose();
                if (bmp != null)
                    bmp.Dispose();
                return false;
            }
        }

        /// <summary>
        /// Reads the whole file into a byte array and closes the file before building the Bitmap
        /// from an in-memory copy, so the file handle is released before the method returns. Any
        /// failure, such as a missing file or bytes that are not an image, gives null, which the
        /// load methods treat as not found.
        /// </summary>
        static System.Drawing.Bitmap readFileStream(string path)
        {
            try
            {
                System.IO.MemoryStream outStream = new System.IO.MemoryStream();
                System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                byte[] by = new byte[stream.Length];
                try
                {
                    stream.Read(by, 0, by.Length);
                }
                catch
                {
                }
                stream.Close();
                stream.Dispose();
                try
                {
                    outStream.Write(by, 0, Convert.ToInt32(by.Length));
                }
                catch
                {
                }
                System.Drawing.Bitmap outbt;
                using (System.Drawing.Bitmap streamBitmap = new System.Drawing.Bitmap(outStream))
                    outbt = new System.Drawing.Bitmap(streamBitmap);
                outStream.Close();
                outStream.Dispose();
                return outbt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Encodes the bitmap as JPEG into memory first, then writes the bytes with
        /// FileMode.Create, which overwrites any existing file of the same name. Every error is
        /// swallowed, so the caller gets no sign of failure.
        /// </summary>
        private static void WriteFileStream(System.Drawing.Bitmap input, string path)
        {
            try
            {
                byte[] by;
                System.IO.MemoryStream outStream = new System.IO.MemoryStream();
                try
                {
                    input.Save(outStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                catch
                {
                }
                by = outStream.ToArray();
                outStream.Close();
                outStream.Dispose();

                System.IO.FileStream writefilestream = new System.IO.FileStream(path, System.IO.FileMode.Create);
                try
                {
                    writefilestream.Write(by, 0, by.Length);
                }
                catch
                {
                }
                writefilestream.Close();
                writefilestream.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses the same target choice, counting and disposal of data as ThreadProcSafe, but writes
        /// the file straight into FolderName\path with no date subfolder.
        /// </summary>
        public static bool SaveTicketImages(string path, string img, System.Drawing.Bitmap data)
        {
            System.Drawing.Bitmap bmp = null;
            try
            {
                if (data != null)
                    bmp = (System.Drawing.Bitmap)data.Clone();

                int count = 0;
                string ServerFolder = @"\\" + MyServerConfig.serverConfigObj.ServerAdd + @"\" + MyServerConfig.serverConfigObj.FolderName + @"\" + path;
                string ServerFolder2 = @"\\" + MyServerConfig.serverConfigObj.ServerAdd2 + @"\" + MyServerConfig.serverConfigObj.FolderName + @"\" + path;
                string USBFolder = MyServerConfig.serverConfigObj.FolderUSB + MyServerConfig.serverConfigObj.FolderName + @"\" + path;
                string LocalFolder = MyServerConfig.serverConfigObj.FolderRoot + MyServerConfig.serverConfigObj.FolderName + @"\" + path;

                if (LocalIPAddress() == "127.0.0.1" || MyServerConfig.serverConfigObj.ServerAdd == "127.0.0.1")
                {
                    if (!Directory.Exists(LocalFolder))
                        Directory.CreateDirectory(LocalFolder);
                    if (bmp != null)
                    {
                        WriteFileStream(bmp, LocalFolder + @"\" + img + ".jpg");
                        count++;
                    }
                }
                else
                {
                    try
                    {
                        if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd))
                        {
                            if (!Directory.Exists(ServerFolder))
                                Directory.CreateDirectory(ServerFolder);
                            if (bmp != null)
                            {
                                WriteFileStream(bmp, ServerFolder + @"\" + img + ".jpg");
                                count++;
                            }
                        }
                    }
                    catch
                    {
                    }
                    if (MyServerConfig.serverConfigObj.ServerAdd != MyServerConfig.serverConfigObj.ServerAdd2)
                    {
                        try
                        {
                            if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd2))
                            {
                                if (!Directory.Exists(ServerFolder2))
                                    Directory.CreateDirectory(ServerFolder2);
                                if (bmp != null)
                                {
                                    WriteFileStream(bmp, ServerFolder2 + @"\" + img + ".jpg");
                                    count++;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                if (Directory.Exists(MyServerConfig.serverConfigObj.FolderUSB))
                {
                    if (!Directory.Exists(USBFolder))
                        Directory.CreateDirectory(USBFolder);
                    if (bmp != null)
                    {
                        WriteFileStream(bmp, USBFolder + @"\" + img + ".jpg");
                        count++;
                    }
                }
                if (data != null)
                    data.Dispose();
                if (bmp != null)
                    bmp.Dispose();
                if (count == 0)
                    return false;
                return true;
            }
            catch
            {
                if (data != null)
                    data.Dispose();
                if (bmp != null)
                    bmp.Dispose();
                return false;
            }
        }

        /// <summary>
        /// Loads path\image.jpg from the layout without a date folder that SaveTicketImages
        /// writes. It always returns a new Bitmap, either the image it found or a blank 320x480
        /// one, and never null.
        /// </summary>
        public static System.Drawing.Bitmap ShowTicketImages(string path, string image)
        {
            System.Drawing.Bitmap bmpImage = null;
            string ServerFolder = @"\\" + MyServerConfig.serverConfigObj.ServerAdd + @"\" + MyServerConfig.serverConfigObj.FolderName + @"\" + path + @"\" + image + ".jpg";
            string ServerFolder2 = @"\\" + MyServerConfig.serverConfigObj.ServerAdd2 + @"\" + MyServerConfig.serverConfigObj.FolderName + @"\" + path + @"\" + image + ".jpg";
            string LocalFolder = MyServerConfig.serverConfigObj.FolderRoot + MyServerConfig.serverConfigObj.FolderName + @"\" + path + @"\" + image + ".jpg";
            string USBFolder = MyServerConfig.serverConfigObj.FolderUSB + MyServerConfig.serverConfigObj.FolderName + @"\" + path + @"\" + image + ".jpg";
            try
            {
                if (LocalIPAddress() == "127.0.0.1" || MyServerConfig.serverConfigObj.ServerAdd == "127.0.0.1")
                {
                    if (File.Exists(LocalFolder))
                        bmpImage = readFileStream(LocalFolder);
                }
                else
                {
                    // isLoad is set only when the first share had the file, so the second share is
                    // still tried when the first is unreachable or lacks the file.
                    bool isLoad = false;
                    if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd))
                        if (File.Exists(ServerFolder))
                        {
                            bmpImage = readFileStream(ServerFolder);
                            isLoad = true;
                        }
                    if (!isLoad)
                        if (MyServerConfig.serverConfigObj.ServerAdd != MyServerConfig.serverConfigObj.ServerAdd2)
                            if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd2))
                                if (File.Exists(ServerFolder2))
                                    bmpImage = readFileStream(ServerFolder2);
                }
                // USB is the last source. It is checked in both modes, and also after a share read
                // that returned null.
                if (bmpImage == null)
                    if (File.Exists(USBFolder))
                        bmpImage = readFileStream(USBFolder);

                // When nothing could be read, a blank 320x480 bitmap is returned so that callers
                // never receive null.
                if (bmpImage == null)
                    bmpImage = new System.Drawing.Bitmap(320, 480);

                // Clone gives the caller its own Bitmap object.
                System.Drawing.Bitmap result = (System.Drawing.Bitmap)bmpImage.Clone();
                bmpImage.Dispose();
                return result;
            }
            catch
            {
                // After an exception, such as a parse error in IsLanIP, the USB copy is still
                // tried before the method falls back to the blank image.
                if (bmpImage == null)
                    if (File.Exists(USBFolder))
                        bmpImage = readFileStream(USBFolder);
                if (bmpImage == null)
                    bmpImage = new System.Drawing.Bitmap(320, 480);
                System.Drawing.Bitmap result = (System.Drawing.Bitmap)bmpImage.Clone();
                bmpImage.Dispose();
                return result;
            }
        }

        /// <summary>
        /// Loads an entry or exit photo from the folder named by xeRa.TimeStart in yyyy-MM-dd form,
        /// which matches the folder ThreadProcSafe used on the day the photo was saved.
        /// </summary>
        public static System.Drawing.Bitmap ShowImage(string path, Car xeRa, string image)
        {
            System.Drawing.Bitmap bmpImage = null;
            string ServerFolder = @"\\" + MyServerConfig.serverConfigObj.ServerAdd + @"\" + MyServerConfig.serverConfigObj.FolderName + @"\" + path + @"\" + xeRa.TimeStart.ToString("yyyy-MM-dd") + @"\" + image + ".jpg";
            string ServerFolder2 = @"\\" + MyServerConfig.serverConfigObj.ServerAdd2 + @"\" + MyServerConfig.serverConfigObj.FolderName + @"\" + path + @"\" + xeRa.TimeStart.ToString("yyyy-MM-dd") + @"\" + image + ".jpg";
            string LocalFolder = MyServerConfig.serverConfigObj.FolderRoot + MyServerConfig.serverConfigObj.FolderName + @"\" + path + @"\" + xeRa.TimeStart.ToString("yyyy-MM-dd") + @"\" + image + ".jpg";
            string USBFolder = MyServerConfig.serverConfigObj.FolderUSB + @"\" + MyServerConfig.serverConfigObj.FolderName + @"\" + path + @"\" + xeRa.TimeStart.ToString("yyyy-MM-dd") + @"\" + image + ".jpg";
            try
            {
                if (LocalIPAddress() == "127.0.0.1" || MyServerConfig.serverConfigObj.ServerAdd == "127.0.0.1")
                {
                    if (File.Exists(LocalFolder))
                        bmpImage = readFileStream(LocalFolder);
                }
                else
                {
                    bool isLoad = false;
                    // Here the first share is read with no File.Exists check, and isLoad becomes
                    // true only when that read returns an image. So the second share is still
                    // tried when the read returned null, and USB is the next source.
                    if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd))
                    {
                        bmpImage = readFileStream(ServerFolder);
                        isLoad = bmpImage != null;
                    }
                    if (!isLoad)
                        if (MyServerConfig.serverConfigObj.ServerAdd != MyServerConfig.serverConfigObj.ServerAdd2)
                            if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd2))
                                bmpImage = readFileStream(ServerFolder2);
                }
                if (bmpImage == null)
                    if (File.Exists(USBFolder))
                        bmpImage = readFileStream(USBFolder);

                if (bmpImage == null)
                    bmpImage = new System.Drawing.Bitmap(320, 480);

                System.Drawing.Bitmap result = (System.Drawing.Bitmap)bmpImage.Clone();
                bmpImage.Dispose();
                return result;
            }
            catch
            {
                if (bmpImage == null)
                    if (File.Exists(USBFolder))
                        bmpImage = readFileStream(USBFolder);
                if (bmpImage == null)
                    bmpImage = new System.Drawing.Bitmap(320, 480);
                System.Drawing.Bitmap result = (System.Drawing.Bitmap)bmpImage.Clone();
                bmpImage.Dispose();
                return result;
            }
        }

        /// <summary>
        /// Works like the TimeStart overload but takes the date folder directly and checks
        /// File.Exists before each share read, as ShowTicketImages does. datetime must use the
        /// yyyy-MM-dd form that the save methods create.
        /// </summary>
        public static System.Drawing.Bitmap ShowImage(string path, string datetime, string image)
        {
            System.Drawing.Bitmap bmpImage = null;
            string ServerFolder = @"\\" + MyServerConfig.serverConfigObj.ServerAdd + @"\" + MyServerConfig.serverConfigObj.FolderName + @"\" + path + @"\" + datetime + @"\" + image + ".jpg";
            string ServerFolder2 = @"\\" + MyServerConfig.serverConfigObj.ServerAdd2 + @"\" + MyServerConfig.serverConfigObj.FolderName + @"\" + path + @"\" + datetime + @"\" + image + ".jpg";
            string LocalFolder = MyServerConfig.serverConfigObj.FolderRoot + MyServerConfig.serverConfigObj.FolderName + @"\" + path + @"\" + datetime + @"\" + image + ".jpg";
            string USBFolder = MyServerConfig.serverConfigObj.FolderUSB + MyServerConfig.serverConfigObj.FolderName + @"\" + path + @"\" + datetime + @"\" + image + ".jpg";
            try
            {
                if (LocalIPAddress() == "127.0.0.1" || MyServerConfig.serverConfigObj.ServerAdd == "127.0.0.1")
                {
                    if (File.Exists(LocalFolder))
                        bmpImage = readFileStream(LocalFolder);
                }
                else
                {
                    bool isLoad = false;
                    if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd))
                        if (File.Exists(ServerFolder))
                        {
                            bmpImage = readFileStream(ServerFolder);
                            isLoad = true;
                        }
                    if (!isLoad)
                        if (MyServerConfig.serverConfigObj.ServerAdd != MyServerConfig.serverConfigObj.ServerAdd2)
                            if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd2))
                                if (File.Exists(ServerFolder2))
                                    bmpImage = readFileStream(ServerFolder2);
                }
                if (bmpImage == null)
                    if (File.Exists(USBFolder))
                        bmpImage = readFileStream(USBFolder);

                if (bmpImage == null)
                    bmpImage = new System.Drawing.Bitmap(320, 480);

                System.Drawing.Bitmap result = (System.Drawing.Bitmap)bmpImage.Clone();
                bmpImage.Dispose();
                return result;
            }
            catch
            {
                if (bmpImage == null)
                    if (File.Exists(USBFolder))
                        bmpImage = readFileStream(USBFolder);
                if (bmpImage == null)
                    bmpImage = new System.Drawing.Bitmap(320, 480);
                System.Drawing.Bitmap result = (System.Drawing.Bitmap)bmpImage.Clone();
                bmpImage.Dispose();
                return result;
            }
        }

        /// <summary>
        /// Copies one half of bmp into a new 24-bit RGB bitmap. Position 1 gives the left half, 2
        /// the right half, 3 the top half, and any other value the bottom half. Null input or a
        /// drawing failure gives null.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap(System.Drawing.Bitmap bmp, int position)
        {
            if (bmp == null)
                return null;
            System.Drawing.Bitmap newBitmap = null;
            try
            {
                if (position == 1)
                {
                    // Halves use integer division, so a 641-pixel-wide image gives halves 320
                    // pixels wide and its last column is never copied.
                    newBitmap = new System.Drawing.Bitmap(bmp.Width / 2, bmp.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(newBitmap);
                    System.Drawing.Rectangle srcRt = new System.Drawing.Rectangle(0, 0, bmp.Width / 2, bmp.Height);
                    // The source and destination rectangles are the same size, so DrawImage copies
                    // pixels without scaling.
                    System.Drawing.Rectangle dstRt = new System.Drawing.Rectangle(0, 0, newBitmap.Width, newBitmap.Height);
                    g.DrawImage(bmp, dstRt, srcRt, System.Drawing.GraphicsUnit.Pixel);
                    g.Dispose();
                }
                else if (position == 2)
                {
                    newBitmap = new System.Drawing.Bitmap(bmp.Width / 2, bmp.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(newBitmap);
                    // The right half starts at Width/2; for a width of 640 it copies columns 320
                    // to 639.
                    System.Drawing.Rectangle srcRt = new System.Drawing.Rectangle(bmp.Width / 2, 0, bmp.Width / 2, bmp.Height);
                    System.Drawing.Rectangle dstRt = new System.Drawing.Rectangle(0, 0, newBitmap.Width, newBitmap.Height);
                    g.DrawImage(bmp, dstRt, srcRt, System.Drawing.GraphicsUnit.Pixel);
                    g.Dispose();
                }
                else if (position == 3)
                {
                    newBitmap = new System.Drawing.Bitmap(bmp.Width, bmp.Height / 2, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(newBitmap);
                    System.Drawing.Rectangle srcRt = new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height / 2);
                    System.Drawing.Rectangle dstRt = new System.Drawing.Rectangle(0, 0, newBitmap.Width, newBitmap.Height);
                    g.DrawImage(bmp, dstRt, srcRt, System.Drawing.GraphicsUnit.Pixel);
                    g.Dispose();
                }
                else
                {
                    newBitmap = new System.Drawing.Bitmap(bmp.Width, bmp.Height / 2, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(newBitmap);
                    // The bottom half starts at Height/2; for a height of 480 it copies rows 240
                    // to 479.
                    System.Drawing.Rectangle srcRt = new System.Drawing.Rectangle(0, bmp.Height / 2, bmp.Width, bmp.Height / 2);
                    System.Drawing.Rectangle dstRt = new System.Drawing.Rectangle(0, 0, newBitmap.Width, newBitmap.Height);
                    g.DrawImage(bmp, dstRt, srcRt, System.Drawing.GraphicsUnit.Pixel);
                    g.Dispose();
                }
            }
            catch
            {
            }
            return newBitmap;
        }
    }
}
