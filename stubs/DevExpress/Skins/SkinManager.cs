// Stand-in for the UI library's skin manager: holds the registered skin assemblies (painting stays native).
using System.Reflection;

namespace DevExpress.Skins
{
    /// <summary>Holds the registered skin assemblies (painting stays native).</summary>
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();
        public static bool AllowFormSkins { get; private set; }
        public static void EnableFormSkins() => AllowFormSkins = true;
        public System.Collections.Generic.List<Assembly> Assemblies { get; } = new System.Collections.Generic.List<Assembly>();
        public void RegisterAssembly(Assembly assembly) { if (!Assemblies.Contains(assembly)) Assemblies.Add(assembly); }
    }
}
