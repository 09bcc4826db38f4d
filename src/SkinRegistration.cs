/*
 * Registers an extra skin assembly with the default skin manager whenever this component is
 * created.
 */
using System.ComponentModel;
using DevExpress.Skins;

namespace SmartSerial
{
    class SkinRegistration : Component
    {
        public SkinRegistration() 
        {
            SkinManager.Default.RegisterAssembly(typeof(DevExpress.UserSkins.TorvaNexWinforms).Assembly);
        }
    }
}
