using System.ComponentModel;


namespace DockSample
{
    /// <summary>
    /// The six face pictures of one cube panorama, filled by frmCube, and the shifts the export
    /// reads for it. UP, Bottom, Left, Right, Front and Back each hold a file path.
    /// </summary>
    public class ProCube
    {
        private string up;
        private string bottom;
        private string left;
        private string right;
        private string front;
        private string back;
        private int moveX;
        private int moveY;

        [Category("上"), Description("上")]
        public string UP
        {
            get { return up; }
            set { up = value; }
        }

        [Category("下"), Description("下")]
        public string Bottom
        {
            get { return bottom; }
            set { bottom = value; }
        }

        [Category("左"), Description("左")]
        public string Left
        {
            get { return left; }
            set { left = value; }
        }

        [Category("右"), Description("右")]
        public string Right
        {
            get { return right; }
            set { right = value; }
        }

        [Category("前"), Description("前")]
        public string Front
        {
            get { return front; }
            set { front = value; }
        }

        [Category("后"), Description("后")]
        public string Back
        {
            get { return back; }
            set { back = value; }
        }

        [Category("X轴移位"), Description("X轴移位")]
        public int X轴移位
        {
            get { return moveX; }
            set { moveX = value; }
        }

        [Category("Y轴移位"), Description("Y轴移位")]
        public int Y轴移位
        {
            get { return moveY; }
            set { moveY = value; }
        }
    }
}
