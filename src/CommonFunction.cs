/*
 * Static helpers for a docking UI sample: hex and text conversion, WMI hardware queries, image
 * crop, resize, grayscale and rotation, title-bar images drawn from embedded resources, a registry
 * value, and reflection that changes property-grid attributes at run time. No member keeps state,
 * so calls can come in any order. StrToHex writes two-digit hex pairs that HexToStr and
 * GetByte16ConvertFile split pair by pair. setRegistryKey and getRegistryKey share one key path
 * and ASCII encoding through charToBinary and ConvertBytes. Image helpers return new Bitmaps the
 * caller owns, or null, or save to disk after mapping backslashes to the platform separator.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Management;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Reflection;

namespace DockSample
{
    /// <summary>
    /// Declared abstract while every member is static, so helpers are called on the type; the
    /// public constructor can only run from a subclass.
    /// </summary>
    public abstract class CommonFunction
    {
        public CommonFunction()
        {

        }


        /// <summary>
        /// 获取一个文件16进制串
        /// </summary>
        public static string GetFileConvertByte16(string file)
        {
            // Each byte becomes two uppercase hex digits, so a 3-byte file yields a 6-character
            // string. Closing the reader closes the stream too.
            FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            string Byte16 = "";
            // The loop reads exactly this many bytes, one per iteration, so an empty file returns
            // "".
            int len = (int)fs.Length;
            while (len > 0)
            {
                byte nByte = br.ReadByte();
                string str = Convert.ToString(nByte, 16).ToUpper();
                // Convert.ToString in base 16 gives a single digit for values below 16, hence the
                // pad: byte 0x07 gives "7", which becomes "07".
                if (str.Length == 1)
                {
                    str = "0" + str;
                }
                Byte16 += str;
                len--;
            }
            br.Close();
            return Byte16;
        }
        /// <summary>
        /// 获取CPUID
        /// </summary>        
        public static string GetCPUInfo()
        {
            string strCpuInfo = "";

            ManagementClass cimobject = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc = cimobject.GetInstances();

            // Every processor's ProcessorId is followed by a comma, so two processors give
            // "id1,id2," with a trailing comma, and no instances give "".
            foreach (ManagementObject mo in moc)
            {
                strCpuInfo += mo.Properties["ProcessorId"].Value.ToString() + ",";

            }
            return strCpuInfo;

        }


        /// <summary>
        /// 16进制串转字符
        /// </summary>
        /// <param name="Msg"></param>
        /// <returns></returns>
        public static string HexToStr(string Msg)
        {
            // Integer division drops a trailing odd digit: "414" fills one byte from "41" and
            // ignores the last "4". A pair that is not hex makes byte.Parse throw FormatException.
            byte[] buffer = new byte[Msg.Length / 2];
            string outStr = "";

            for (int i = 0; i < buffer.Length; i++)
            {
                //取一个字节
                buffer[i] = byte.Parse(
                       Msg.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
            }
            // The bytes are decoded with the GB2312 code page, so a character outside ASCII spans
            // two hex pairs.
            System.Text.Encoding myEncoding = System.Text.Encoding.GetEncoding("GB2312");
            outStr = myEncoding.GetString(buffer);
            return outStr;
        }
        /// <summary>
        /// 字符转16进制串
        /// </summary>
        /// <param name="Msg"></param>
        /// <returns></returns>
        public static string StrToHex(string Msg)
        {

            // Encoding.Default depends on the runtime and system settings, so non-ASCII text can
            // give different hex on different machines; ASCII text such as "AB" gives "4142"
            // either way.
            byte[] buffer = System.Text.Encoding.Default.GetBytes(Msg);
            string outS = "";

           
            for (int i = 0; i < buffer.Length; i++)
            {
                // "{0:X2}" pads to two digits, so byte 0x0A becomes "0A" and HexToStr can split
                // the output back into fixed pairs.
                outS += string.Format("{0:X2}", buffer[i]);
            }
            return outS;
        }
        /// <summary>
        /// 判断是大硬盘的绝对路径还是软件目录下的相对路径
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        public static string ToPhysicalPath(string Path,string FilePath)
        {
            // An empty Path returns "" instead of being combined, so FilePath alone is never
            // returned.
            if (Path != "")
            {
                // A path counts as absolute only if it contains a drive letter, colon and
                // backslash at a word boundary, such as "c:\pics". Anything else is joined to
                // FilePath with the system's separator (a backslash on Windows).
                string regEx = @"\b[a-z]:\\.*";

                MatchCollection matchCollection = Regex.Matches(Path, regEx, System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // Example: "d:\a.jpg" is returned as it is, while "img\a.jpg" with FilePath
                // "c:\app" gives "c:\app\img\a.jpg".
                if (matchCollection.Count > 0)
                    return Path;
                else
                    return System.IO.Path.Combine(FilePath, Path);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 获取主板序列号
        /// </summary>        
        public static string GetMotherBoardSerialNumber()
        {

            string serial = "";
            ManagementClass cimobject1 = new ManagementClass("WIN32_BaseBoard");
            ManagementObjectCollection moc1 = cimobject1.GetInstances();
            // As in GetCPUInfo, each board's serial is followed by a comma, and no instances give
            // "".
            foreach (ManagementObject mo in moc1)
            {
                serial = serial + mo["SerialNumber"].ToString() + ",";
            }
            return serial;
        }

        /// <summary>
        /// 获取cpu架构（32 or 64）
        /// </summary>
        /// <returns></returns>
        public static string Detect3264()
        {
            ConnectionOptions oConn = new ConnectionOptions();
            ManagementScope mgmtScope = new ManagementScope(@"\\localhost", oConn);
            ObjectQuery oQuery = new ObjectQuery("select AddressWidth from Win32_Processor");
            ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(mgmtScope, oQuery);
            ManagementObjectCollection moCollection = oSearcher.Get();

            string result = null;
            // Each iteration overwrites result, so only the last processor's AddressWidth (for
            // example "64") is returned, and null comes back when the query yields no rows.
            foreach (ManagementObject mo in moCollection)
            {
                result = mo["AddressWidth"].ToString();
            }
            return result;
        }

        /// <summary>
        /// 定长(短补长截)
        /// </summary>
        /// <param name="str">原字符串</param>
        /// <param name="Len">需要返回的长度</param>
        public static string FixLength(string str, int Len)
        {
            // A negative difference means the string is too long and is cut to its first Len
            // characters. A positive difference is left-padded with zeros.
            int strlen = Len - str.Length;
            if (strlen < 0)
            {
                str = str.Substring(0, Len);
            }
            else
            {
                #region switch (strlen)
                // Cases 1 to 5 give the same string that PadLeft(Len, '0') gives in the default
                // branch: "42" with Len 5 has a gap of 3 and becomes "00042".
                switch (strlen)
                {
                    case 0:
                        {
                            break;
                        }
                    case 1:
                        {
                            str = "0" + str;
                            break;
                        }
                    case 2:
                        {
                            str = "00" + str;
                            break;
                        }
                    case 3:
                        {
                            str = "000" + str;
                            break;
                        }
                    case 4:
                        {
                            str = "0000" + str;
                            break;
                        }
                    case 5:
                        {
                            str = "00000" + str;
                            break;
                        }
                    default:
                        {
                            str = str.PadLeft(Len, '0');
                            break;
                        }
                }
                #endregion

            }
            #region 判断是否为负数
            // The sign block runs only when a minus sign sits after the first character, which
            // happens once zeros were padded in front of it: "-5" with Len 4 becomes "00-5", the
            // minus is removed to give "005", and the new gap of 1 gives "-005". A string already
            // at Len, such as "-5" with Len 2, keeps its leading sign and skips this block.
            if (str.IndexOf("-") > 0)
            {
                str = str.Replace("-", "");


                // With the minus removed the gap is measured again; case 1 only restores the sign,
                // while larger gaps put zeros between sign and digits so the total length stays
                // Len.
                strlen = Len - str.Length;
                #region switch (strlen)
                switch (strlen)
                {
                    case 0:
                        {
                            break;
                        }
                    case 1:
                        {
                            str = "-" + str;
                            break;
                        }
                    case 2:
                        {
                            str = "-0" + str;
                            break;
                        }
                    case 3:
                        {
                            str = "-00" + str;
                            break;
                        }
                    case 4:
                        {
                            str = "-000" + str;
                            break;
                        }
                    case 5:
                        {
                            str = "-0000" + str;
                            break;
                        }
                    default:
                        {
                            str = "-" + str.PadLeft(Len - 1, '0');
                            break;
                        }
                }
                #endregion
            }
            #endregion
            return str;
        }

        /// <summary>
        /// 将bb.txt中的16进制串转成字节写入文件
        /// 如:41-->A
        /// 30-->0
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static void GetByte16ConvertFile(string file)
        {


            // The output file is created or truncated before any input is read; the input is
            // always "bb.txt", resolved against the current working directory.
            FileStream fw = new FileStream(file, FileMode.Create, FileAccess.Write);
            BinaryWriter bw = new BinaryWriter(fw);

            StreamReader sw = new StreamReader("bb.txt");

            try
            {
                while (sw.Peek() != -1)
                {
                    string tem_line = sw.ReadLine();
                    // Each line is consumed two characters at a time, so "4130" writes bytes 0x41
                    // and 0x30 and an empty line writes nothing. A line of odd length throws at
                    // Substring on its last character, and the bytes already written stay in the
                    // file.
                    while (tem_line.Length > 0)
                    {
                        string bb = tem_line.Substring(0, 2);
                        tem_line = tem_line.Remove(0, 2);
                        byte b = Convert.ToByte(bb, 16);
                        bw.Write(b);
                    }
                }
            }
            finally
            {
                // The FileStream is closed before the BinaryWriter; the writer does not buffer here,
                // so the bytes are already in the stream. A bad line still closes all three.
                fw.Close();
                bw.Close();
                sw.Close();
            }
        }

        /// <summary>
        /// 截图方法
        /// </summary>
        /// <param name="b">原始Bitmap</param>
        /// <param name="StartX">截取Bitmap的初始X坐标</param>
        /// <param name="StartY">截取Bitmap的初始Y坐标</param>
        /// <param name="iWidth">截取Bitmap的宽度</param>
        /// <param name="iHeight">截取Bitmap的高度</param>
        public static Bitmap KiCut(System.Drawing.Image b, int StartX, int StartY, int iWidth, int iHeight)
        {
            if (b == null)
            {
                return null;
            }
            int w = b.Width;
            int h = b.Height;
            // A start at or past the right or bottom edge returns null. A region running past an
            // edge is shrunk to fit: on a 100x80 image, StartX 90 with iWidth 20 gives a width of
            // 10.
            if (StartX >= w || StartY >= h)
            {
                return null;
            }
            if (StartX + iWidth > w)
            {
                iWidth = w - StartX;

            }
            if (StartY + iHeight > h)
            {
                iHeight = h - StartY;
            }
            try
            {
                // The copy is always 24 bits per pixel, so any alpha channel of the source is
                // dropped.
                Bitmap bmpOut = new Bitmap(iWidth, iHeight, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(bmpOut);
                g.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight), new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);
                g.Dispose();
                return bmpOut;
            }
            catch
            {
                // Any failure while allocating or drawing, such as a zero width or height, returns
                // null instead of throwing.
                return null;
            }

        }
        /// <summary>
        /// 缩小压缩图片到指定大小
        /// </summary>
        /// <param name="strOldPic">原始图片路径</param>
        /// <param name="intWidth">新宽度</param>
        /// <param name="intHeight">新高度</param>
        public static Bitmap SmallPic(string strOldPic, int intWidth, int intHeight)
        {
            Bitmap bitmapOld = null;
            Bitmap bitmapNew = null;
            try
            {
                //载入原始图片   
                bitmapOld = new Bitmap(strOldPic);
                //根据宽度和高度新建Bitmap图片  
                bitmapNew = new Bitmap(bitmapOld, intWidth, intHeight);
                // The source is disposed as soon as the copy exists, which lets GDI+ release the
                // file it opened from the path.
                bitmapOld.Dispose();

                return bitmapNew;
            }
            catch
            {
                // On any failure, including a missing file, only the loaded source needs disposing
                // and null is returned.
                if (bitmapOld != null) bitmapOld.Dispose();
                bitmapNew = null;
                return bitmapNew;
            }
        }


        /// <summary>
        /// 将RGC转换成16进行格式
        /// </summary>
        /// <param name="RGBColor"></param>
        /// <returns></returns>
        public static string ConvertColorFormat0x(Color RGBColor)
        {
            return "0x" + ((RGBColor.R < 16) ? ("0") : ("")) + RGBColor.R.ToString("X") + ((RGBColor.G < 16) ? ("0") : ("")) + RGBColor.G.ToString("X") + ((RGBColor.B < 16) ? ("0") : ("")) + RGBColor.B.ToString("X");

        }
        /// <summary>
        /// 将RGC转换成#16
        /// </summary>
        /// <param name="RGBColor"></param>
        /// <returns></returns>
        public static string ConvertColorFormat(Color RGBColor)
        {
            return "#" + ((RGBColor.R < 16) ? ("0") : ("")) + RGBColor.R.ToString("X") + ((RGBColor.G < 16) ? ("0") : ("")) + RGBColor.G.ToString("X") + ((RGBColor.B < 16) ? ("0") : ("")) + RGBColor.B.ToString("X");

        }
        /// <summary>
        /// 缩小压缩图片到指定大小
        /// </summary>
        /// <param name="strOldPic">原始图片路径</param>
        /// <param name="strNewPic">新图片路径</param>
        /// <param name="intWidth">新宽度</param>
        /// <param name="intHeight">新高度</param>
        public static void SmallPic(string strOldPic, string strNewPic, int intWidth, int intHeight)
        {
            Bitmap bitmapOld = null;
            Bitmap bitmapNew = null;
            try
            {
                //载入原始图片   
                bitmapOld = new Bitmap(strOldPic);
                //根据宽度和高度新建Bitmap图片  
                bitmapNew = new Bitmap(bitmapOld, intWidth, intHeight);

                // 保存 Bitmap到指定路径   
                bitmapNew.Save(strNewPic.Replace('\\', Path.DirectorySeparatorChar));

            }
            catch
            {
                // Exceptions reach the caller unchanged, and the finally block disposes both
                // bitmaps on every path.
                throw;
            }
            finally
            {
                if (bitmapOld != null) bitmapOld.Dispose();
                if (bitmapNew != null) bitmapNew.Dispose();
            }
        }
        public static void SmallPicGif(string strOldPic, string strNewPic, int intWidth, int intHeight)
        {
            Bitmap bitmapOld = null;
            Bitmap bitmapNew = null;
            try
            {
                //载入原始图片   
                bitmapOld = new Bitmap(strOldPic);
                //根据宽度和高度新建Bitmap图片  
                bitmapNew = new Bitmap(bitmapOld, intWidth, intHeight);

                // 保存 Bitmap到指定路径   
                bitmapNew.Save(strNewPic.Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Gif);

            }
            catch
            {
                throw;
            }
            finally
            {
                if (bitmapOld != null) bitmapOld.Dispose();
                if (bitmapNew != null) bitmapNew.Dispose();
            }
        }

        /// <summary>
        /// 按缩小图片
        /// </summary>
        /// <param name="strOldPic">原始图片路径</param>
        /// <param name="intWidth">新宽度</param>
        public static Bitmap SmallPicWidth(string strOldPic, int intWidth)
        {
            //载入原始图片   
            Bitmap bitmapOld = new Bitmap(strOldPic);
            try
            {
                //计算高度
                double doubleRatio = (double)intWidth / bitmapOld.Width * bitmapOld.Height;

                int intHeight = Convert.ToInt32(doubleRatio);

                Bitmap bitmapNew;
                //根据宽度和高度新建Bitmap图片  
                bitmapNew = new Bitmap(bitmapOld, intWidth, intHeight);
                bitmapOld.Dispose();
                return bitmapNew;
            }
            catch
            {
                // On failure the original bitmap is returned undisposed at its own size; a bad
                // path throws earlier, outside the try.
                return bitmapOld;
            }
        }

        /// <summary>
        /// 按缩小图片
        /// </summary>
        /// <param name="strOldPic">原始图片路径</param>
        /// <param name="intHeight">新高度</param>
        public static Bitmap SmallPicHeight(string strOldPic, int intHeight, int type)
        {
            try
            {
                //载入原始图片   
                Bitmap bitmapOld = new Bitmap(strOldPic);
                Bitmap bitmapNew;
                // Multiplying before dividing keeps the ratio in integer arithmetic, and the
                // result truncates: height 100 from an 800x600 image gives 80000 / 600 = 133.
                int intWidth = intHeight * bitmapOld.Width / bitmapOld.Height;
                //根据宽度和高度新建Bitmap图片  
                bitmapNew = new Bitmap(bitmapOld, intWidth, intHeight);
                bitmapOld.Dispose();
                return bitmapNew;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// 按最大宽度400等比缩小图片并保存为JPEG
        /// </summary>
        public static void QuickWidthHeight400(string filePath, string SavePath)
        {
            int ImgNew_height = 0;
            int ImgNew_width = 0;
            //创建一个Bitmap对象 		
            Bitmap bm1 = new Bitmap(filePath);
            // Only images wider than 400 shrink, with height scaled to match; narrower ones are
            // re-encoded at their own size.
            if (bm1.Width > 400)
            {

                // Example: 1000x750 gives 400d / 1000 * 750 = 300, so the output is 400x300.
                double doubleRatio = 400d / bm1.Width * bm1.Height;
                ImgNew_height = Convert.ToInt32(doubleRatio);

                ImgNew_width = 400;

            }
            else
            {
                ImgNew_height = bm1.Height;
                ImgNew_width = bm1.Width;
            }

            Bitmap bitmapNew = new Bitmap(bm1, ImgNew_width, ImgNew_height);
            bm1.Dispose();
            // The output is always JPEG, whatever the extension of SavePath.
            bitmapNew.Save(SavePath.Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Jpeg);
            bitmapNew.Dispose();


        }

        public static void QuickWidthHeight(string filePath, string SavePath)
        {

            int ImgNew_height = 0;
            int ImgNew_width = 0;
            //创建一个Bitmap对象 		
            Bitmap bm1 = new Bitmap(filePath);
            // Same steps as QuickWidthHeight400 with a 200-pixel limit: 1000x750 becomes 200x150,
            // and narrower images keep their size but are re-encoded as JPEG.
            if (bm1.Width > 200)
            {

                double doubleRatio = 200d / bm1.Width * bm1.Height;

                ImgNew_height = Convert.ToInt32(doubleRatio);

                ImgNew_width = 200;

            }
            else
            {
                ImgNew_height = bm1.Height;
                ImgNew_width = bm1.Width;
            }

            Bitmap bitmapNew = new Bitmap(bm1, ImgNew_width, ImgNew_height);
            bm1.Dispose();
            bitmapNew.Save(SavePath.Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Jpeg);
            bitmapNew.Dispose();


        }

        /// <summary>
        /// 后台将图片转为黑白图
        /// </summary>
        /// <param name="filePath">图片路径</param>
        public static Bitmap QuickWhiteAndBlack(string filePath)
        {
            //创建一个Bitmap对象 		
            Bitmap bm1 = new Bitmap(filePath);
            Rectangle rect = new Rectangle(0, 0, bm1.Width, bm1.Height);
            BitmapData bmp_data = bm1.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            IntPtr nodes0 = bmp_data.Scan0;
            // Locked as 3 bytes per pixel in BGR order, whatever the image's own format; each row
            // takes Stride bytes, of which the first Width * 3 are pixels.
            int nodes_len = bmp_data.Stride * bm1.Height;
            byte[] nodes_value = new byte[nodes_len];
            // The pixels are copied into a managed array, edited, and copied back; the bits must
            // stay locked until UnlockBits.
            Marshal.Copy(nodes0, nodes_value, 0, nodes_len);
            // Walking row by row from y * Stride skips the padding bytes at the end of each row.
            for (int y = 0; y < bm1.Height; y++)
            for (int i = y * bmp_data.Stride; i < y * bmp_data.Stride + bm1.Width * 3; i += 3)
            {
                //BGR。索引0是蓝色，索引1是绿色    
                byte gray = (byte)(nodes_value[i + 2] * 0.299 + nodes_value[i] * 0.114 + nodes_value[i + 1] * 0.587);
                // The weights 0.299, 0.587 and 0.114 sum to 1, so the gray value always fits a
                // byte; pure red (255, 0, 0) gives 76.
                nodes_value[i] = gray;
                nodes_value[i + 1] = gray;
                nodes_value[i + 2] = gray;
            }
            Marshal.Copy(nodes_value, 0, nodes0, nodes_len);
            bm1.UnlockBits(bmp_data);

            // The returned bitmap is the one loaded from filePath, now gray, and the caller
            // disposes it; GDI+ keeps the source file open while a Bitmap loaded from a path is
            // alive.
            return bm1;
        }



        /// <summary>
        /// 后台生成标题栏背景图
        ///<param name="Width">图片宽度</param>
        ///<param name="Height">图片高度</param>
        ///<param name="Color1">背景色</param>
        ///<param name="FilePath">保存路径</param>
        /// </summary>
        public static void BuildImage(int Width, int Height, Color Color1, string FilePath)
        {
            try
            {
                // The canvas is always Width x 25, whatever Height is; the resource only sets its
                // size, because Clear repaints it with Color1.
                Bitmap outBitmap = new Bitmap(DockSample.Properties.Resources._171, Width, 25);

                Graphics bitg = Graphics.FromImage(outBitmap);

                bitg.Clear(Color1);

                // The top-left 39x20 of the resource is stretched over the full width and 25
                // pixels of height, then a 7x16 piece of a second resource goes on top at (4, 6).
                bitg.DrawImage(DockSample.Properties.Resources._171, new Rectangle(0, 0, Width, 25), new Rectangle(0, 0, 39, 20), GraphicsUnit.Pixel);

                bitg.DrawImage(DockSample.Properties.Resources._15, new Rectangle(4, 6, 7, 16), new Rectangle(0, 0, 7, 16), GraphicsUnit.Pixel);

                bitg.Dispose();
                outBitmap.Save(FilePath.Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Jpeg);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static void BuildImageClose(Color Color1, string FilePath, int Type)
        {

            // The canvas takes the size of the resource, and Clear then fills all of it with
            // Color1.
            Bitmap outBitmap = new Bitmap(DockSample.Properties.Resources.up);

            Graphics bitg = Graphics.FromImage(outBitmap);

            bitg.Clear(Color1);
            // Type 0, 1 or 2 picks which 15x15 resource is drawn in the top-left corner; any other
            // value leaves a plain Color1 fill.
            if (Type == 0)
            {
                bitg.DrawImage(DockSample.Properties.Resources.up, new Rectangle(0, 0, 15, 15), new Rectangle(0, 0, 15, 15), GraphicsUnit.Pixel);
            }
            else if (Type == 1)
            {
                bitg.DrawImage(DockSample.Properties.Resources.over, new Rectangle(0, 0, 15, 15), new Rectangle(0, 0, 15, 15), GraphicsUnit.Pixel);
            }
            else if (Type == 2)
            {
                bitg.DrawImage(DockSample.Properties.Resources.Down, new Rectangle(0, 0, 15, 15), new Rectangle(0, 0, 15, 15), GraphicsUnit.Pixel);
            }
            bitg.Dispose();
            // Saved as JPEG whatever the extension of FilePath.
            outBitmap.Save(FilePath.Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Jpeg);

        }



        /// <summary>
        /// 后台生成带标题栏的图片
        /// <param name="Width">图片宽度</param>
        ///<param name="Height">图片高度</param>
        ///<param name="Color1">背景色</param>
        ///<param name="FilePath">保存路径</param>
        ///<param name="Image1">标题栏下方的图片</param>
        /// </summary> 
        public static void BuildImage(int Width, int Height, Color Color1, string FilePath, Image Image1)
        {

            try
            {
                // This overload uses the full Width x Height, and the first 25 rows hold the title
                // strip.
                Bitmap outBitmap = new Bitmap(DockSample.Properties.Resources._171, Width, Height);

                Graphics bitg = Graphics.FromImage(outBitmap);


                bitg.Clear(Color1);

                // A 298x25 strip of the resource is stretched across the width at the top.
                bitg.DrawImage(DockSample.Properties.Resources._171, new Rectangle(0, 0, Width, 25), new Rectangle(0, 0, 298, 25), GraphicsUnit.Pixel);

                bitg.DrawImage(DockSample.Properties.Resources._15, new Rectangle(4, 6, 7, 16), new Rectangle(0, 0, 7, 16), GraphicsUnit.Pixel);

                // Image1 is drawn below the strip at its own size, so any part past the canvas
                // edge is clipped.
                bitg.DrawImage(Image1, new Rectangle(0, 25, Image1.Width, Image1.Height), new Rectangle(0, 0, Image1.Width, Image1.Height), GraphicsUnit.Pixel);


                bitg.Dispose();
                outBitmap.Save(FilePath.Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Jpeg);

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static bool setRegistryKey(string Key)
        {
            try
            {
                RegistryKey LM = Registry.LocalMachine;
                RegistryKey software = LM.OpenSubKey("SOFTWARE", true);
                // CreateSubKey opens the key if it already exists, so a later call overwrites the
                // "data" value. Any failure, such as missing rights to write under LocalMachine,
                // returns false.
                RegistryKey data = software.CreateSubKey("Pano\\regdate", RegistryKeyPermissionCheck.ReadWriteSubTree);
                // The key is stored as ASCII bytes, so characters outside ASCII come back from
                // getRegistryKey as '?'.
                data.SetValue("data", charToBinary(Key), RegistryValueKind.Binary);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// 获取注册表数据
        /// </summary>
        /// <returns></returns>
        public static string getRegistryKey()
        {
            string value = "";
            try
            {
                RegistryKey system = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Pano\regdate");
                // A missing key, a missing value or a value that is not binary each end in an
                // exception that is swallowed, leaving "".
                value = ConvertBytes((byte[])system.GetValue("data"));
            }
            catch
            {

            }
            return value;
        }
        /// <summary>
        /// string类型 转换成字节数组(byte[])
        /// </summary>
        /// <param name="str"></param>
        /// 在保存到注册表中 转换成字节数组(byte[])
        /// <returns></returns>
        private static byte[] charToBinary(string str)
        {
            ASCIIEncoding ascii = new ASCIIEncoding();
            // ASCIIEncoding replaces each character above 127 with '?'.
            byte[] by = ascii.GetBytes(str);
            return by;
        }

        /// <summary>
        /// 将byte[]转成string对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static string ConvertBytes(byte[] data)
        {
            ASCIIEncoding ascii = new ASCIIEncoding();
            char[] chr = ascii.GetChars(data);
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(chr);
            string str = builder.ToString();
            // Trim removes whitespace at both ends, so a value saved with spaces around it comes
            // back without them.
            str = str.Trim();
            return str;
        }

        /// <summary>
        /// 取出16进制数对应的字符串
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="len"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static string ViewText(byte[] buf, int len, int start, int end)
        {
            if (len <= 0)
                return String.Empty;
            var sb = new System.Text.StringBuilder(128);
            const string hex = "0123456789ABCDEF";

            //如果头部的索引小于0就为0，否则为自己的那个索引
            start = Math.Max(0, start);
            //如果尾部的索引比长度还大，那么就为长度-1，否则为自己的那个索
            end = Math.Min(len - 1, end);
            for (int i = start; i <= end; i++)
            {
                // Each byte is split into its high and low four bits, each looked up in the hex
                // digit table: 0xA7 gives 'A' then '7'.
                char high = hex[buf[i] >> 4];
                char low = hex[buf[i] & 0x0F];
                sb.Append(high);
                sb.Append(low);
            }
            return sb.ToString().Trim();
        }
        /// <summary>
        /// 后台将图片旋转指定角度返回
        /// </summary>
        /// <param name="b"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static Bitmap Rotate(Bitmap b, int angle)
        {
            // The remainder keeps the sign, so 450 becomes 90 and -90 stays -90.
            angle = angle % 360;

            //弧度转换
            double radian = angle * Math.PI / 180.0;
            double cos = Math.Cos(radian);
            double sin = Math.Sin(radian);

            //原图的宽和高
            int w = b.Width;
            int h = b.Height;
            // The canvas is the bounding box of the turned image: at 90 degrees a 100x50 image has
            // cos near 0 and sin 1, giving W = 50 and H = 100.
            int W = (int)(Math.Max(Math.Abs(w * cos - h * sin), Math.Abs(w * cos + h * sin)));
            int H = (int)(Math.Max(Math.Abs(w * sin - h * cos), Math.Abs(w * sin + h * cos)));

            //目标位图
            Bitmap dsImage = new Bitmap(W, H);
            using (Graphics g = Graphics.FromImage(dsImage))
            {
                //设置画布的大小和背景
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality; //消除锯齿
                //g.TranslateTransform 设置图像原点，linerect 指定所在矩形，将表示旋转图像。
                //原图像的位置
                Point Orig = new Point((W - w) / 2, (H - h) / 2);
                Rectangle linerect = new Rectangle(Orig.X, Orig.Y, w, h);
                //计算图像原始中心点位置
                Point Offset = new Point(linerect.X + linerect.Width / 2, linerect.Y + linerect.Height / 2);
                //改变图象坐标轴的原点 
                g.TranslateTransform(Offset.X, Offset.Y);
                //旋转
                g.RotateTransform(360 - angle);
                //恢复图象在水平和垂直方向的平移(根据前面设置的值Offset.X，Offset.Y进行相反方向的平移) 
                g.TranslateTransform(-Offset.X, -Offset.Y);
                //绘制（原始图，方位，宽高）
                g.DrawImage(b, linerect);
                g.ResetTransform();
                g.Save();
            }
            return dsImage;
        }
        /// <summary>
        /// 让表中的一个属性在虚构时只读
        /// </summary>
        /// <param name="obj">表</param>
        /// <param name="propertyName">属性名</param>
        /// <param name="readOnly">是否只读,true只读,false不是</param>
        public static void SetPropertyReadOnly(object obj, string propertyName, bool readOnly)
        {
            //ReadOnlyAttribute 的类型
            Type type = typeof(ReadOnlyAttribute);
            //使用PropertyDescriptor类得到一个指定对象的属性集合  
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(obj);
            //对属性进行设置  
            AttributeCollection attributeCollection = properties[propertyName].Attributes;
            // Looks up the private field of ReadOnlyAttribute, then the auto-property backing
            // field used on Mono; if neither exists fieldInfo is null and SetValue throws. An
            // unknown propertyName also throws, since the descriptor lookup returns null.
            FieldInfo fieldInfo = type.GetField("isReadOnly", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.CreateInstance)
                ?? type.GetField("<IsReadOnly>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic);//Mono
            //改变ReadOnly  
            fieldInfo.SetValue(attributeCollection[type], readOnly);
        }
        /// <summary>
        /// 让表中的一个属性在虚构时不可见
        /// </summary>
        /// <param name="obj">表</param>
        /// <param name="propertyName">属性名</param>
        /// <param name="visible">是否可见</param>
        public static void SetPropertyVisibility(object obj, string propertyName, bool visible)
        {
            //BrowsableAttribute 的类型
            Type type = typeof(BrowsableAttribute);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(obj);
            // As in SetPropertyReadOnly, an unknown propertyName makes the descriptor null and
            // this line throws NullReferenceException.
            AttributeCollection attributeCollection = properties[propertyName].Attributes;
            // The private browsable field (an auto-property's backing field on Mono) is changed the
            // same way and is shared across all instances of the type.
            FieldInfo fieldInfo = type.GetField("browsable", BindingFlags.NonPublic | BindingFlags.Instance)
                ?? type.GetField("<Browsable>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);//Mono
            fieldInfo.SetValue(attributeCollection[type], visible);
        }

    }
}
