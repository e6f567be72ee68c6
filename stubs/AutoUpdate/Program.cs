// Stand-in for the updater that the main window starts when it closes. The update server cannot be
// had here, so it exits at once.
static class Program
{
    static void Main()
    {
    }
}
