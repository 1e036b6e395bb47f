/*
 * Shell that the tests find as the app window's page at start.
 */
namespace futbolafricano;

public partial class AppShell : Shell
{
    public AppShell()
    {
        InitializeComponent();
    }
}
