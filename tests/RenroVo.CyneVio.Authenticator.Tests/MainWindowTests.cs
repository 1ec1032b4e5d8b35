/*
 * Opens a main window and checks that it has five tab pages with loginTab selected. It then walks
 * every control under the form and fails if any has zero width or height, reporting each offender
 * as its own type name and its parent's type name.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Xunit;

namespace RenroVo.CyneVio.Authenticator.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowOpensWithItsFiveTabPagesLaidOut()
        {
            using (MainWindow window = new MainWindow(false))
            {
                XtraTabControl tabs = window.Get<XtraTabControl>("MainTabControl");
                Assert.Equal(5, tabs.TabPages.Count);
                Assert.Same(window.Get<XtraTabPage>("loginTab"), tabs.SelectedTabPage);

                Control[] empty = All(window.Form).Where(c => c.Width == 0 || c.Height == 0).ToArray();
                Assert.Empty(empty.Select(c => c.GetType().Name + " in " + c.Parent.GetType().Name));
            }
        }

        /// <summary>
        /// The walk is depth-first, with each control placed before its descendants; every control
        /// found has a parent, so c.Parent is never null in the message.
        /// </summary>
        private static Control[] All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
        }
    }
}
