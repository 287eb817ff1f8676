// Stand-in for DevComponents DotNetBar's StyleManager, which sets one look for the whole program;
// the project only declares a field of it, and here every control keeps its own look.
using System.ComponentModel;

namespace DevComponents.DotNetBar
{
    public class StyleManager : Component
    {
    }
}
