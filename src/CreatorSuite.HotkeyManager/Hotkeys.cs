/*
 * Passes each call straight to the HotkeyManager instance from GetInstance and returns its result
 * unchanged, so all success and failure rules live there.
 */
using CreatorSuite.Core.Shared.Delegates;

namespace CreatorSuite.HotkeyManager
{
    /// <summary>
    /// The timeline's name for the hotkey manager.
    /// </summary>
    public static class Hotkeys
    {
        public static bool RegisterHotkey(string category, string name, HotkeyCallback callback, bool onKeyDown, bool blockable, bool inGame)
        {
            return CreatorSuiteAPI.HotkeyManager.GetInstance().TryRegisterHotkey(category, name, callback, onKeyDown, blockable, inGame);
        }

        /// <summary>
        /// Names the hotkey by a key combination string rather than by a category and name.
        /// </summary>
        public static bool RegisterHotkey(HotkeyCallback callback, string combination, bool onKeyDown, bool blockable, bool inGame)
        {
            return CreatorSuiteAPI.HotkeyManager.GetInstance().TryRegisterHotkey(callback, combination, onKeyDown, blockable, inGame);
        }

        /// <summary>
        /// Hands the category to TryCommitChanges and returns that flag.
        /// </summary>
        public static bool RegisterHotkeyCategory(string category)
        {
            return CreatorSuiteAPI.HotkeyManager.GetInstance().TryCommitChanges(category);
        }
    }
}
