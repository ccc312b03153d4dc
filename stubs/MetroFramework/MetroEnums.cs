// Stand-in for the MetroFramework enums the program uses (the library is not served by any registry).
// Only the members the code names; MetroColorStyle keeps Custom = 15 because the designers cast 15 to it.
namespace MetroFramework
{
    public enum MetroColorStyle { Blue, Green, Lime, Red, Silver, Teal, White, Yellow, Custom = 15 }

    public enum MetroThemeStyle { Light }

    public enum MetroCheckBoxSize { Medium, Tall }

    public enum MetroCheckBoxWeight { Light }

    public enum MetroComboBoxSize { Small }

    public enum MetroProgressBarWeight { Regular }

    public enum MetroTabControlWeight { Regular }
}
