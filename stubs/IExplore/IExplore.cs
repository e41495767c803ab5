// Stand-in for the web browser that Help > Website starts as IExplore.exe, which this machine lacks.
// It shows the address it was asked to open.
using System.Windows.Forms;

static class IExplore
{
    static void Main(string[] args)
    {
        MessageBox.Show(string.Join(" ", args), "IExplore");
    }
}
