// Stand-in for DevExpress XtraBars, UserSkins and Skins: only the members the project calls.
// Skins and the bar controller affect rendering only, so they do nothing here.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public class BarAndDockingController : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class DefaultBarAndDockingController : Component
    {
        public DefaultBarAndDockingController() { Controller = new BarAndDockingController(); }

        public DefaultBarAndDockingController(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public BarAndDockingController Controller { get; private set; }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register() { }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static void EnableFormSkins() { }
    }
}
