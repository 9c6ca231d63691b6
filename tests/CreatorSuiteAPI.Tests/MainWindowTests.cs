/*
 * Checks the shared main window: the default docking of its panels and the single checked Games
 * entry at start, View menu items that hide and show panels and follow their dock state, and the
 * Games menu emptying when the game process is killed and filling again when it is started anew.
 * RestartTests closes the first window, with its Closing cancelled and the window hidden, then
 * starts a second one and checks the restored layout, the listed saved layout and the reset to the
 * default. The assembly attribute hands collection order to RestartLast, which puts RestartTests
 * after every other collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CreatorSuiteAPI.ReplayAPI;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("CreatorSuiteAPI.Tests.RestartLast", "CreatorSuiteAPI.Tests")]

namespace CreatorSuiteAPI.Tests
{
    /// <summary>
    /// Start, the Games, View and Layouts menus.
    /// </summary>
    public class MainWindowTests
    {
        [Fact]
        public void StartsWithTheDefaultLayoutAndSelectsTheOnlyGame()
        {
            var main = App.Main;
            Ui.Run(() =>
            {
                Assert.Equal(DockState.Document, App.Part<Timeline>("_timeline").DockState);
                Assert.Equal(DockState.DockLeft, App.Part<GameSettings>("_gameSettings").DockState);
                Assert.Equal(DockState.DockLeft, App.Part<ParticleList>("_particleList").DockState);
                Assert.Equal(DockState.DockLeft, App.Part<Visibility>("_visibility").DockState);
                Assert.Equal(DockState.DockLeft, App.Part<RecordingSettings>("_recordingSettings").DockState);
                var game = (ToolStripMenuItem)App.Menu(main, "gamesToolStripMenuItem").DropDownItems[0];
                // The entry's text ends with the process ID the game reports, and the only entry
                // starts checked.
                Assert.Equal($"League of Legends ({REST.Get("game")["processID"]})", game.Text);
                Assert.True(game.Checked);
                Assert.Equal(REST.DefaultPort, REST.Port);
            });
        }

        [Fact]
        public void ViewMenuShowsAndHidesPanelsAndFollowsTheirDockState()
        {
            var main = App.Main;
            Ui.Run(() =>
            {
                var particleList = App.Part<ParticleList>("_particleList");
                var item = App.Menu(main, "menuViewParticleList");
                // The first click hides the docked panel and unchecks its item; the second puts it
                // back at DockLeft.
                item.PerformClick();
                Assert.Equal(DockState.Hidden, particleList.DockState);
                Assert.False(item.Checked);
                item.PerformClick();
                Assert.Equal(DockState.DockLeft, particleList.DockState);

                var visibility = App.Part<Visibility>("_visibility");
                // Hiding the panel itself, not through the menu, must still update its View item.
                visibility.Hide();
                Assert.False(App.Menu(main, "menuViewVisibility").Checked);
                visibility.Show();
                Assert.True(App.Menu(main, "menuViewVisibility").Checked);
            });
        }

        [Fact]
        public void GameThatGoesAwayLeavesTheMenuAndComesBackWhenItStartsAgain()
        {
            var main = App.Main;
            var games = App.Menu(main, "gamesToolStripMenuItem");
            // The game is killed by the process ID it reports; the menu must then empty and REST
            // must report no connection.
            Process.GetProcessById((int)REST.Get("game")["processID"]).Kill();
            Assert.True(Ui.WaitFor(() => games.DropDownItems.Count == 0 && !REST.Connected, 15000), "the game leaves the menu");

            // Walks up from the test assembly's folder until a folder holding CreatorSuiteAPI.sln
            // is found. The trim matters: for a path ending in "/bin/", GetDirectoryName would
            // return the same folder without its slash instead of moving up.
            var root = Path.GetDirectoryName(typeof(App).Assembly.Location);
            while (!File.Exists(Path.Combine(root, "CreatorSuiteAPI.sln")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            // The only game is selected as a click would select it, on the UI thread.
            var selectedOffUiThread = false;
            // Each entry added to the Games drop-down gets a CheckedChanged handler that notes
            // whether the change came from a thread where InvokeRequired is true.
            Ui.Run(() => games.DropDown.ItemAdded += (sender, e) => ((ToolStripMenuItem)e.Item).CheckedChanged += (s, a) => selectedOffUiThread |= main.InvokeRequired);
            // Starts the game again with dotnet from its build under the solution root; its output
            // goes to a pipe, not the test console.
            Process.Start(new ProcessStartInfo("dotnet", Path.Combine(root, "stubs/ReplayApi/bin/Debug/net10.0/ReplayApi.dll")) { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.True(Ui.WaitFor(() => games.DropDownItems.Count == 1 && REST.Connected && ((ToolStripMenuItem)games.DropDownItems[0]).Checked, 20000), "the game comes back");
            Assert.False(selectedOffUiThread);
            // The new entry shows the new process's ID, not the killed one's.
            Assert.Equal($"League of Legends ({REST.Get("game")["processID"]})", games.DropDownItems[0].Text);
        }
    }

    /// <summary>
    /// Closing and starting again; the first window's threads run on, so this runs after every other
    /// test.
    /// </summary>
    public class RestartTests
    {
        [Fact]
        public void LayoutIsKeptOverARestartAndSavedLayoutsAreListed()
        {
            var first = App.Main;
            Ui.Run(() =>
            {
                Directory.CreateDirectory("settings/layouts");
                App.Part<Visibility>("_visibility").Hide();
                // The layout is saved with Visibility hidden; Visibility is then shown and
                // Particle List hidden, so the saved layout and the current one differ in both
                // panels.
                Ui.Field<DockPanel>(first, "dockPanel").SaveAsXml("settings/layouts/mine.xml");
                App.Part<Visibility>("_visibility").Show();
                App.Part<ParticleList>("_particleList").Hide();
                // The first window stays open, so nothing of it runs on after it is gone.
                first.Closing += (sender, e) => e.Cancel = true;
                // Close raises Closing, which is cancelled, and the window is then hidden; the
                // assertion below needs lastlayout.xml to exist once this has run.
                first.Close();
                first.Hide();
            });
            Assert.True(File.Exists("settings/lastlayout.xml"));

            // Assigning Main makes App.Part read panels from the second window from here on.
            var second = App.Main = App.Start();
            Ui.Run(() =>
            {
                // The second window opens with the last layout: Particle List hidden, Visibility
                // docked left.
                Assert.Equal(DockState.Hidden, App.Part<ParticleList>("_particleList").DockState);
                Assert.False(App.Menu(second, "menuViewParticleList").Checked);
                Assert.Equal(DockState.DockLeft, App.Part<Visibility>("_visibility").DockState);

                var layouts = App.Menu(second, "layoutsToolStripMenuItem").DropDownItems;
                // The saved file mine.xml is listed by its name without extension.
                var mine = layouts.Cast<ToolStripItem>().Single(i => i.Text == "mine");
                mine.PerformClick();
                Assert.Equal(DockState.Hidden, App.Part<Visibility>("_visibility").DockState);
                Assert.False(App.Menu(second, "menuViewVisibility").Checked);
                Assert.Equal(DockState.DockLeft, App.Part<ParticleList>("_particleList").DockState);
                Assert.True(App.Menu(second, "menuViewParticleList").Checked);

                // Reset brings Visibility back to its default DockLeft place.
                App.Menu(second, "resetToDefaultLayoutToolStripMenuItem").PerformClick();
                Assert.Equal(DockState.DockLeft, App.Part<Visibility>("_visibility").DockState);
            });
        }
    }

    /// <summary>
    /// Orders collections by key 0, or 1 for any whose display name contains RestartTests; OrderBy
    /// is stable, so the others keep their order and RestartTests comes last.
    /// </summary>
    public class RestartLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            return collections.OrderBy(c => c.DisplayName.Contains(nameof(RestartTests)) ? 1 : 0);
        }
    }
}
