namespace CreatorSuite.Core.Shared.Delegates
{
    /// <summary>
    /// A hotkey's action, called with the seconds since the last hotkey pass.
    /// </summary>
    public delegate void HotkeyCallback(float deltaTime);
}
