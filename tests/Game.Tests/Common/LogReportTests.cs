/*
 * Points the writable path and the crash-report path at a new temp folder and creates seven log
 * folders, each with a text log and an empty log. It then opens the log report panel, checks that
 * it lists the last five folders in LogUploader's order, deselects the first row, submits, and
 * checks which files land in Reports/log.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Game.Tests.Common
{
    [Collection("Game")]
    public class LogReportTests
    {
        readonly GameFixture m_game;

        public LogReportTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
        }

        [Fact]
        public void TheLastFiveLogFoldersAreListedAndTheChosenOnesSent()
        {
            string root = Path.Combine(Path.GetTempPath(), "logreport" + System.Guid.NewGuid().ToString("N"));
            global::Common.FileUtils.WritablePath = root.Replace('\\', '/');
            CrashReporter.reportPath = Path.Combine(root, "Reports");
            for (int day = 1; day <= 7; day++)
            {
                // Each folder name is 15 characters long, which Substring(0, 15) in the check
                // relies on.
                string dir = Path.Combine(root, "Log", "2026120" + day + "_090000");
                Directory.CreateDirectory(dir);
                File.WriteAllText(Path.Combine(dir, "RunningLog.log"), "day " + day);
                File.WriteAllText(Path.Combine(dir, "Empty.log"), string.Empty);
            }

            LogReportPanel panel = LogReportPanel.Open();
            m_game.Wait(1);
            UnityEngine.Transform grid = panel.transform.Find("Anchor/List/Grid");
            string[] rows = Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).Find("Name").GetComponent<UILabel>().text).ToArray();
            // The expected rows come from GetLogDirs itself, so the check follows LogUploader's
            // ordering rather than a fixed list.
            string[] last = LogUploader.GetLogDirs().Select(Path.GetFileName).ToArray()[^5..];
            Assert.Equal(last, rows);

            // The first row is left out.
            UICamera.Click(grid.GetChild(0).gameObject);
            GameFixture.Click(panel, "Anchor/Submit");
            string[] sent = Directory.GetFiles(Path.Combine(root, "Reports", "log")).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            // Each sent file is named after its folder with "RunningLog.log" appended. Only the
            // four chosen rows are expected, and no empty log is sent.
            Assert.Equal(rows.Skip(1).Select(r => r + "RunningLog.log").Where(n => File.Exists(Path.Combine(root, "Log", n.Substring(0, 15), "RunningLog.log"))), sent.Where(n => n.EndsWith("RunningLog.log")));
            Assert.DoesNotContain(sent, n => n.EndsWith("Empty.log"));
            Assert.Equal("The logs were sent. Thank you.", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));
        }
    }
}
