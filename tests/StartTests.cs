/*
 * Checks the window Ui.Form starts, on its own UI thread. It asserts that the form is visible,
 * where the three tool windows are docked, the document titles, and which panel holds the picture
 * view.
 */
using System.Linq;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace DockSample.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsTreeToolboxGridAndThreeDocuments()
        {
            var form = Ui.Form;
            Ui.Run(() =>
            {
                Assert.True(form.Visible);
                Assert.Equal(DockState.DockLeft, MainForm.m_solutionExplorer.DockState);
                Assert.Equal(DockState.DockLeft, MainForm.m_toolbox.DockState);
                Assert.Equal(DockState.DockRight, MainForm.m_propertyWindow.DockState);
                // Array equality compares element by element, so both the order and the count of
                // the documents must match.
                var docs = form.dockPanel.Documents.Cast<DockContent>().Select(d => d.Text).ToArray();
                Assert.Equal(new[] { "主界面设计", "设计热点", "设计地图视角" }, docs);
                // DummyDoc_Load built the main-screen view only in the main document.
                Assert.Same(MainForm.dummyDoc.panel2, MainForm.picView.Parent);
                Assert.Equal("不使用", ProBase.DefaultHotspotImage[0]);
            });
        }
    }
}
