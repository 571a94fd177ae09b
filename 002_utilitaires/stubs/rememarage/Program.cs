// Stand-in for the player's restarter rememarage.exe (the player, "lecteur média", is a host program that
// is not rebuilt here), and for the installer that the stand-in update server hands out. When started it
// adds its own file name as a line to lancé.txt beside it, and does nothing else.
using System.IO;

static class Program
{
    static void Main()
    {
        string exe = typeof(Program).Assembly.Location;
        File.AppendAllText(Path.Combine(Path.GetDirectoryName(exe), "lancé.txt"), Path.GetFileName(exe) + "\n");
    }
}
