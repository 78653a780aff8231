using System.Collections.Generic;
using System.Text;
namespace DockSample
{
    /// <summary>
    /// Abstract with only static members, so it is never instantiated and every field is one
    /// process-wide copy shared by all forms. Values stay until ResetProject (File > New) clears
    /// them, another assignment replaces them or the process ends. List&lt;T&gt; and StringBuilder are
    /// not synchronized, so use from more than one thread needs outside locking.
    /// </summary>
    public abstract partial class ProBase
    {
        #region 
        /// <summary>
        /// 全景图节点
        /// </summary>
        public static List<string> PanoImages = new List<string>();
        /// <summary>
        /// 缩略图节点
        /// </summary>
        public static List<string> ThumImages = new List<string>();
        /// <summary>
        /// 图片节点
        /// </summary>
        public static List<string> PicImages = new List<string>();
        /// <summary>
        /// Flash节点
        /// </summary>
        public static List<string> SwfFiles = new List<string>();
        /// <summary>
        /// 视频文件节点
        /// </summary>
        public static List<string> VideoFiles = new List<string>();
        /// <summary>
        /// 热区图片节点
        /// </summary>
        public static List<string> HotspotImages = new List<string>();
        /// <summary>
        /// 定向热区节点
        /// </summary>
        public static List<string> RDirectImages = new List<string>();
        /// <summary>
        /// 文字标签节点
        /// </summary>
        public static List<string> Ulabels = new List<string>();
        /// <summary>
        /// 普通按钮节点
        /// </summary>
        public static List<string> BButton = new List<string>();
        /// <summary>
        /// 小地图节点
        /// </summary>
        public static List<string> MapImages = new List<string>();
        /// <summary>
        /// 保存地图节点
        /// </summary>
        public static List<string> SaveMapImages = new List<string>();
        /// <summary>
        /// 图片墙节点
        /// </summary>
        public static List<string> PicWallImages = new List<string>();
        /// <summary>
        /// 视频墙节点
        /// </summary>
        public static List<string> ShiPingQiangImages = new List<string>();
        /// <summary>
        /// 默认定向热区节点
        /// </summary>
        public static List<string> DefaultDirectImage = new List<string>();
        /// <summary>
        /// 默认热区图片节点
        /// </summary>
        public static List<string> DefaultHotspotImage = new List<string>();
        /// <summary>
        /// 当前地图名称
        /// </summary>
        public static string CurMap = "";
        /// <summary>
        /// 当前编辑的xml文件
        /// </summary>
        public static string SaveFile = "";
        /// <summary>
        /// 图片链接窗口显示方式
        /// </summary>
        public static int frmLinkImageType = 0;
        /// <summary>
        /// 视频链接窗口显示方式
        /// </summary>
        public static int frmLinkVideoType = 0;
        /// <summary>
        /// Flash链接窗口显示方式
        /// </summary>
        public static int frmLinkFlashType = 0;
        /// <summary>
        /// 保存文件的路径
        /// </summary>
        public static string SaveFileDirectory = "";
        /// <summary>
        /// 声音控制
        /// </summary>
        public static int SoundStatus = 0;
        /// <summary>
        /// 链接类型
        /// </summary>
        public static int LinkType = 0;
        /// <summary>
        /// 链接的图片
        /// </summary>
        public static string LinkImage = "";
        public static List<string> RTextBox = new List<string>();

        public static int intCursor = 0;
        public static int intSave = 0;
        public static int intDoc = 0;
        public static int intReg = 0;

        public static string CurPano = "";
        public static int CurHotspot = 0;
        public static int CurButton = 0;
        public static int CurHotspotButton = 0;
        public static int CurPanoType = 0;
        public static int CurRadar = 0;

        public static string Map = "";
        public static string CurHotspotImage = "";
        #endregion


        public static string CurVideo = "";
        /// <summary>
        /// List&lt;string&gt; does not enforce uniqueness, so the same ID can appear more than once
        /// unless the callers check first.
        /// </summary>
        public static List<string> PicID = new List<string>();
        public static List<string> PanoID = new List<string>();
        /// <summary>
        /// A bare object holds no data, so its only use is its reference identity.
        /// </summary>
        public static object objPro = new object();
        public static int MapStatus = 0;
        public static int ThumStatus = 0;
        public static int frmCubeStatus = 0;
        public static int FlashPlayer = 10;
        public static string SoundXml = "";
        /// <summary>
        /// 128 is only the starting capacity. Each builder grows as text is appended, and its
        /// contents accumulate until they are explicitly cleared.
        /// </summary>
        public static StringBuilder strXml = new StringBuilder(128);
        public static StringBuilder DirectXML = new StringBuilder(128);
        public static StringBuilder TxtXml = new StringBuilder(128);
        public static StringBuilder ButtonXML = new StringBuilder(128);
        public static StringBuilder Map1XML = new StringBuilder(128);
        public static StringBuilder ShiPingQiangXML = new StringBuilder(128);
        public static StringBuilder PicWallXML = new StringBuilder(128);
        /// <summary>
        /// These are immutable strings, unlike the builders above, so a change replaces the whole
        /// value instead of appending in place.
        /// </summary>
        public static string HotspotXML = "";
        public static string MapXml = "";
        public static string URLXml = "";
    }
}
