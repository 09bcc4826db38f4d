// Stand-in for the DevExpress WinForms suite: skins are a renderer, not rebuilt here. These types keep
// what they are given and draw nothing; TorvaNexWinforms stands in for the maker's skin assembly.
using System.Collections.Generic;
using System.Reflection;

namespace DevExpress.Skins
{
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();

        public static bool FormSkinsEnabled { get; private set; }

        public List<Assembly> RegisteredAssemblies { get; } = new List<Assembly>();

        public void RegisterAssembly(Assembly assembly)
        {
            if (!RegisteredAssemblies.Contains(assembly)) RegisteredAssemblies.Add(assembly);
        }

        public static void EnableFormSkins()
        {
            FormSkinsEnabled = true;
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; set; }
    }
}

namespace DevExpress.UserSkins
{
    public class TorvaNexWinforms
    {
    }
}
