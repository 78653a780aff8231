using System;
using System.Drawing;
using System.Windows.Forms;
namespace DockSample
{
  public partial class DummyDoc : WeifenLuo.WinFormsUI.Docking.DockContent
  {
    private System.ComponentModel.IContainer components = null;

    public DummyDoc()
    {
      InitializeComponent();
      this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
    }
    private void menuItem2_Click(object sender, System.EventArgs e)
    {
      System.Windows.Forms.MessageBox.Show("This is to demostrate menu item has been successfully merged into the main form. Form Text=" + this.Text);
    }

    protected override void OnTextChanged(EventArgs e)
    {
      base.OnTextChanged(e);
    }
    public void RTextBox_TextChanged(object sender, System.EventArgs e)
    {
      try
      {
        int index = int.Parse(m_seletedCtrl.Name.Replace("RTextBox", ""));
        MainForm.ProText[index].文字内容 = MainForm.RTextBox[index].Text;
      }
      catch { }
    }
    public Control m_seletedCtrl = null;
    int down=0;
    private void AttachMouseHandlers()
    {
        for (int i = 0; i < panel2.Controls.Count; i++) {
            panel2.Controls[i].MouseDown  +=  this.MyMouseDown;
            panel2.Controls[i].MouseLeave +=  MyMouseLeave;
            panel2.Controls[i].MouseMove +=  this.MyMouseMove;
        }
    }
    private void DummyDoc_Load(object sender, EventArgs e)
    {
        AttachMouseHandlers();
      if (this.Text == "主界面设计")
      {
        MainForm.picView.Location = new System.Drawing.Point(0, 0);
        MainForm.picView.Name = "picView";
        MainForm.picView.BackColor = System.Drawing.ColorTranslator.FromHtml("#D5DFE9");
        MainForm.picView.Size = new System.Drawing.Size(222, 214);
        MainForm.picView.BorderStyle = BorderStyle.FixedSingle;
        MainForm.ProFrame1.名称 = "场景播放器";
        MainForm.ProFrame1.宽 = MainForm.picView.Width;
        MainForm.ProFrame1.高 = MainForm.picView.Height;

        MainForm.picView.MouseDown +=  this.MyMouseDown;
        MainForm.picView.MouseLeave +=  MyMouseLeave;
        MainForm.picView.MouseMove +=  this.MyMouseMove;
        MainForm.picView.MouseHover += new System.EventHandler(this.DummyDoc_MouseHover);



        MainForm.picView1.Image = DockSample.Properties.Resources.shit1;
        MainForm.picView1.Size = new System.Drawing.Size(DockSample.Properties.Resources.shit1.Width, DockSample.Properties.Resources.shit1.Height);
        MainForm.picView1.Location = new System.Drawing.Point((MainForm.picView.Width - MainForm.picView1.Width) / 2, (MainForm.picView.Height - MainForm.picView1.Height) / 2);
        MainForm.picView.Controls.Add(MainForm.picView1);
        
        panel2.Controls.Add(MainForm.picView);
        ProBase.CurCtrl = "主界面设计";
        MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProMovie);
      }


    }
   
    private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      e.Cancel = true; //To disable closing of the tool windows/document windows
    }
    private void DummyDoc_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
      if (!this.TopLevel)
        ControlPaint.DrawGrid(e.Graphics, this.ClientRectangle, new Size(8, 8), Color.White);
    }
    public void menuItemCut_Click(object sender, EventArgs e)
    {
      this.Activate();
      if (m_seletedCtrl != null )
      {
        if (m_seletedCtrl.Name != "picView" && m_seletedCtrl.Name != "Sound" && m_seletedCtrl.Name != "ctrThum" && m_seletedCtrl.Name.IndexOf("ctrThumImage") < 0 && m_seletedCtrl.Name != "panel2")
        {
          menuItemCopy_Click(sender, e);
          menuItemDelete_Click(sender, e);
        }
      }
    }
    public  void menuItemCopy_Click(object sender, EventArgs e)
    {
      this.Activate();
      if (m_seletedCtrl != null )
      {
        if (m_seletedCtrl.Name != "picView" && m_seletedCtrl.Name != "PicMap" && m_seletedCtrl.Name != "Sound")
        {
          ControlFactory.CopyCtrl2ClipBoard(m_seletedCtrl);
        }
      }
    }
  }
}
