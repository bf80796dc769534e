using ScintillaNET;

namespace Protest
{
    /// <summary>
    /// The code studio's language for .ini files: ';' comments and no smart indentation.
    /// </summary>
    public static class IniLexer
    {
        public static void Init(Scintilla scintilla)
        {
            scintilla.ConfigurationManager.Language = "ini";
            scintilla.Indentation.SmartIndentType = SmartIndent.None;
        }
    }
}
