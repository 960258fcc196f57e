/// <summary>
/// Runs the program by calling _SmallBasicProgram._Main once.
/// </summary>
class Start
{
    static void Main()
    {
        _SmallBasicProgram._Main();
    }
}
