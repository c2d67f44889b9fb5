/*
 * Checks MainForm's navigation: panel_content holds the current page as its first control, and the
 * home, info and counter buttons swap it. A second test sets the static
 * CounterCtrlForm.isDetecting flag. Leaving the counter page must then be refused with a message.
 * The flag is cleared in finally, so later tests in the shared process see it reset.
 */
using System.Windows.Forms;
using Raldeza.Renvovio.RbFreqStandMeasure.counter;
using Raldeza.Renvovio.RbFreqStandMeasure.info;
using Xunit;

namespace Raldeza.Renvovio.RbFreqStandMeasure.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartShowsHomeAndEachNavigationButtonShowsItsPageInThePanel()
        {
            Ui.ResetDb();
            MainForm main = Ui.NewMainForm();
            Ui.Call(() =>
            {
                Panel content = Ui.Find<Panel>(main, "panel_content");
                Assert.IsType<HomeCtrlForm>(content.Controls[0]);
                // The page's parent is the panel, and the panel's parent is the main window.
                Assert.Same(main, content.Controls[0].Parent.Parent);
                Ui.Find<Button>(main, "btnInfo").PerformClick();
                Assert.IsType<InfoCtrlForm>(content.Controls[0]);
                Ui.Find<Button>(main, "btnCounter").PerformClick();
                Assert.IsType<CounterCtrlForm>(content.Controls[0]);
                Ui.Find<Button>(main, "btnHome").PerformClick();
                Assert.IsType<HomeCtrlForm>(content.Controls[0]);
                main.Hide();
            });
        }

        [Fact]
        public void WhileACounterRunIsInProgressTheWindowStaysOnTheCounterPage()
        {
            MainForm main = Ui.NewMainForm();
            Ui.Call(() => Ui.Find<Button>(main, "btnCounter").PerformClick());
            CounterCtrlForm.isDetecting = true;
            try
            {
                // Posted, because the refusal message box is modal and a Call would block on it.
                Ui.Post(() => Ui.Find<Button>(main, "btnHome").PerformClick());
                Assert.Equal("计数器检定正在进行，请等待检定结束！", Ui.AnswerMessageBox("OK"));
                Ui.Call(() => Assert.IsType<CounterCtrlForm>(Ui.Find<Panel>(main, "panel_content").Controls[0]));
            }
            finally
            {
                CounterCtrlForm.isDetecting = false;
                Ui.Call(() => main.Hide());
            }
        }
    }
}
