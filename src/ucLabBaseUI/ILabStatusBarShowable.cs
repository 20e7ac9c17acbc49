using System.Collections.Generic;

namespace ucLabBaseUI
{
    /// <summary>
    /// Implemented by the lab's main view so the lab's status bar can read its row text, the key its
    /// status entries are stored under and whether it works. Views name it both as
    /// ucLabBaseUI.ILabStatusBarShowable (the container's nested name, which derives from this one) and,
    /// with `using ucLabBaseUI;`, as ILabStatusBarShowable.
    /// </summary>
    public interface ILabStatusBarShowable
    {
        /// <summary>The text of the first label (e.g. how many scenarios are listed); empty for none.</summary>
        string GetStatusText();

        /// <summary>The key that groups status entries (the current session).</summary>
        List<string> KeyOfUpperLevelForConcurrentCounting { get; }

        bool ProgressBarVisible { get; }
    }
}
