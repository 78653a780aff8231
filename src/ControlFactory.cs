using System.Windows.Forms;

namespace DockSample
{
    /// <summary>
    /// 复制控件：把控件名称放到剪贴板。粘贴按当前选中的控件复制（menuItemPaste_Click）。
    /// </summary>
    public abstract class ControlFactory
    {
        public static void CopyCtrl2ClipBoard(Control ctrl)
        {
            Clipboard.SetDataObject(ctrl.Name);
        }

        /// <summary>
        /// 粘贴出的控件要有自己的一份设置：复制设置对象的各个字段，不与原控件共用一个对象。
        /// </summary>
        public static T CopyPro<T>(T pro)
        {
            // MemberwiseClone is shallow, so reference-typed fields in the copy still point at the
            // original's objects.
            return (T)typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(pro, null);
        }
    }
}
