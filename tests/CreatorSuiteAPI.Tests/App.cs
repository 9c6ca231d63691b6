/*
 * Keeps one shared main window for every test: reading Main starts one through Start the first
 * time and keeps it, and assigning Main replaces it. Start builds and shows the window inside
 * Ui.Run, then asserts that within 20000 REST reports a connection and the Games menu holds
 * exactly one entry. Part, Menu and Control fetch a named field of the window, a menu or a panel
 * through Ui.Field.
 */
using System.Windows.Forms;
using CreatorSuiteAPI.ReplayAPI;
using Xunit;

namespace CreatorSuiteAPI.Tests
{
    /// <summary>
    /// The program's main window, started as Program starts it, connected to the game stand-in.
    /// </summary>
    internal static class App
    {
        private static CreatorSuiteAPI _main;

        public static CreatorSuiteAPI Main
        {
            get { return _main ?? (_main = Start()); }
            set { _main = value; }
        }

        public static CreatorSuiteAPI Start()
        {
            var form = Ui.Run(() =>
            {
                var main = new CreatorSuiteAPI();
                main.Show();
                return main;
            });
            // Start returns only after the game is connected and listed, so every test begins with
            // one game in the menu.
            Assert.True(Ui.WaitFor(() => REST.Connected && Menu(form, "gamesToolStripMenuItem").DropDownItems.Count == 1, 20000));
            return form;
        }

        public static T Part<T>(string field)
        {
            return Ui.Field<T>(Main, field);
        }

        public static ToolStripMenuItem Menu(CreatorSuiteAPI form, string field)
        {
            return Ui.Field<ToolStripMenuItem>(form, field);
        }

        public static T Control<T>(object panel, string field)
        {
            return Ui.Field<T>(panel, field);
        }
    }
}
